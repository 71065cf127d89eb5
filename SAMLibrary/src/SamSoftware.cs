/*
 * Holds one software entry as a set of string fields, each settable through a matching property
 * with no validation. Its identity in comparisons and hashed collections rests on the name and
 * display name only.
 */
using System;

namespace SAMLibrary
{
    public class SamSoftware
    {
        private string swName;
        private string swKindCD; // SELECT sw_kind_cd, sw_kind FROM software_kind WHERE 1
        private string swUseCD; // SELECT sw_use_cd, sw_use FROM software_use WHERE 1
        private string swMakerName;
        /// <summary>
        /// Cost, size and weight are kept as strings, so no parsing or numeric check happens here;
        /// any format is left to the code that fills and reads them.
        /// </summary>
        private string swCost;
        private string explainDevideSW;
        private string swRegistry;
        private string displayName; // windows form "테이블 목록 보기"
        private string exeFileName; // windows service 'exeProcessChecker' function
        private string exeFileSize; // windows service 'exeProcessChecker' function
        private string makerWeight;
        private string licenseInfo;

        public SamSoftware()
        {
        }

        public string SwName { get => swName; set => swName = value; }
        public string SwKindCD { get => swKindCD; set => swKindCD = value; }
        public string SwUseCD { get => swUseCD; set => swUseCD = value; }
        public string SwMakerName { get => swMakerName; set => swMakerName = value; }
        public string SwCost { get => swCost; set => swCost = value; }
        public string ExplainDevideSW { get => explainDevideSW; set => explainDevideSW = value; }
        public string SwRegistry { get => swRegistry; set => swRegistry = value; }
        public string DisplayName { get => displayName; set => displayName = value; }
        public string ExeFileName { get => exeFileName; set => exeFileName = value; }
        public string ExeFileSize { get => exeFileSize; set => exeFileSize = value; }
        public string MakerWeight { get => makerWeight; set => makerWeight = value; }
        public string LicenseInfo { get => licenseInfo; set => licenseInfo = value; }

        /// <summary>
        /// Two entries are equal when swName and displayName both match, with null matching only
        /// null; every other field is ignored. For example ("A", null) equals ("A", null) but not
        /// ("A", "B"). Anything that is not a SamSoftware, including null, is unequal.
        /// </summary>
        public override bool Equals(Object o)
        {
            var target = o as SamSoftware;
            if (target == null) return false;
            bool ret = ((target.swName == null && swName == null) || (target.swName != null && target.swName.Equals(swName)))
                && ((target.displayName == null && displayName == null) || (target.displayName != null && target.displayName.Equals(displayName)))
                ;
            if(ret) Console.WriteLine(swName + ", " + target.swName + ", " + displayName + ", " + target.DisplayName);
            return ret;
        }

        /// <summary>
        /// Hashes swName alone, which stays consistent with Equals because equal entries share
        /// swName. Entries that differ only in displayName land in the same bucket but still
        /// compare unequal.
        /// </summary>
        public override int GetHashCode()
        {
            return swName == null ? 0 : swName.GetHashCode();
        }
    }
}
