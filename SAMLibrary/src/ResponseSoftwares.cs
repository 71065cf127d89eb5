/*
 * Carries a message string and a list of SamSoftware items; both remain null until assigned.
 */
using System.Collections.Generic;

namespace SAMLibrary
{
    public class ResponseSoftwares
    {
        public string Message { get => message; set => message = value; }
        public List<SamSoftware> Datas { get => datas; set => datas = value; }

        private string message;
        private List<SamSoftware> datas;

        public ResponseSoftwares()
        {
           
        }
    }
}
