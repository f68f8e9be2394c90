/*
 * Holds one page's saved content (background colour, stroke bytes, background image bytes and clip
 * items) and controls its own serialization through ISerializable. The deserializing constructor
 * reads back exactly the four keys that GetObjectData writes, so renaming a key in one place means
 * renaming it in the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Ink;

namespace SelroFen.EdupenPRO.Models
{
    [Serializable()]
    public class EdupenPage : ISerializable
    {
        public EdupenPage()
        {
        }
        // deserialize the pageObject from the given serialization info.
        public EdupenPage(SerializationInfo info, StreamingContext context)
        {
            this.BackgroundColor = (Colour)info.GetValue("BackgroundColor", typeof(Colour));
            this.Strokes = (byte[])info.GetValue("Strokes", typeof(byte[]));
            this.BackgroundImage = (byte[])info.GetValue("BackgroundImage", typeof(byte[]));
            // The list is stored under the key "Clips", not the property name. GetValue throws a
            // SerializationException when the key is absent, so data written without that key
            // cannot be loaded.
            this.ClipItems = (List<ClipItem>)info.GetValue("Clips", typeof(List<ClipItem>));
        }
        // Serializes the object into a set of data held by the SerializationInfo class (which is a container).
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("BackgroundColor", this.BackgroundColor);
            info.AddValue("Strokes", this.Strokes);
            info.AddValue("BackgroundImage", this.BackgroundImage);
            info.AddValue("Clips", this.ClipItems);
        }
        public Colour BackgroundColor { get; set; }
        public byte[] Strokes { get; set; }
        public byte[] BackgroundImage { get; set; }
        public List<ClipItem> ClipItems { get; set; }
    }
}
