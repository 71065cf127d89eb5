/*
 * Carries one licence record in memory: its numeric id, the software id it belongs to, the licence
 * file name and a description. It has no database code of its own.
 */
namespace SAMLibrary
{
    /// <summary>
    /// One licence file of a software (license table).
    /// </summary>
    public class License
    {
        private long id;
        private string swId;
        private string licenseFile;
        private string description;

        public License()
        {
            id = 0;
        }

        /// <summary>
        /// Copy constructor that takes all four fields from l, so l must not be null.
        /// </summary>
        public License(License l)
        {
            id = l.id;
            swId = l.swId;
            licenseFile = l.licenseFile;
            description = l.description;
        }

        public long Id { get => id; set => id = value; }
        public string SwId { get => swId; set => swId = value; }
        public string LicenseFile { get => licenseFile; set => licenseFile = value; }
        public string Description { get => description; set => description = value; }
    }
}
