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

            using (Stream stream = File.Open(filename, FileMode.Create))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();
                bFormatter.Serialize(stream, objectToSerialize);
            }
        }
        public static EdupenDoc DeSerialize(string filename)
        {
            EdupenDoc objectToSerialize;
            using (Stream stream = File.Open(filename, FileMode.Open))
            {
                BinaryFormatter bFormatter = new BinaryFormatter();

                objectToSerialize = (EdupenDoc)bFormatter.Deserialize(stream);
            }
            return objectToSerialize;
        }

        #endregion  
    }
    
}
