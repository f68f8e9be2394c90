/*
 * Saves a document, which is its list of pages, to a file with BinaryFormatter and loads it back.
 * The pages are written and read under a single "Pages" entry of the class's custom serialization.
 * Loading routes every type found in the file through the nested binder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace SelroFen.EdupenPRO.Models
{
    [Serializable]
    public class EdupenDoc : ISerializable
    {
        
        public EdupenDoc()
        {
           
        }
        /// <summary>
        /// BinaryFormatter calls this constructor when it rebuilds the object; it reads the entry
        /// that GetObjectData wrote under the same key.
        /// </summary>
        public EdupenDoc(SerializationInfo info, StreamingContext context)
        {
                this.Pages = (List<EdupenPage>)info.GetValue("Pages", typeof(List<EdupenPage>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Pages", this.Pages);
        }


        public List<EdupenPage> Pages { get; set; }


        #region Public Method .................................................. 

        public static void Serialize(string filename, EdupenDoc objectToSerialize)
        {

            // FileMode.Create replaces any existing file with that name.
            using (Stream stream = File.Open(filename, FileMode.Create))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Serialize(stream, objectToSerialize);
            }
        }
        public static EdupenDoc DeSerialize(string filename)
        {
            EdupenDoc doc;
            // FileMode.Open throws if the file does not exist.
            using (Stream stream = File.Open(filename, FileMode.Open))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Binder = new DocumentBinder();

                doc = (EdupenDoc)bFormatter.Deserialize(stream);
            }
            return doc;
        }

        #endregion  

        /// <summary>
        /// Lets an opened file build only the document's own types; any other type in the file
        /// fails the load with a SerializationException before it is made.
        /// </summary>
        private sealed class DocumentBinder : SerializationBinder
        {
            private static readonly Type[] DocumentTypes =
            {
                typeof(EdupenDoc), typeof(List<EdupenPage>), typeof(EdupenPage), typeof(Colour),
                typeof(List<ClipItem>), typeof(ClipItem), typeof(ImageClipItem), typeof(MovieClipItem), typeof(CamClipItem)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and null is not in the
                // list, so such a type also fails the load.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (Array.IndexOf(DocumentTypes, type) < 0)
                    throw new SerializationException("Not a type of an EdupenPRO document: " + typeName);
                return type;
            }
        }
    }
    
}
