namespace DetailQuery.Properties
{
    /// <summary>The strings of Resources.resx.</summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("DetailQuery.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string TiShi
        {
            get { return ResourceManager.GetString("TiShi", Culture); }
        }

        internal static string PlsSelectAcctNo
        {
            get { return ResourceManager.GetString("PlsSelectAcctNo", Culture); }
        }

        internal static string StartDtCannotGreateThanEndDt
        {
            get { return ResourceManager.GetString("StartDtCannotGreateThanEndDt", Culture); }
        }

        internal static string QryAreaNoLargeThanThreeMonths
        {
            get { return ResourceManager.GetString("QryAreaNoLargeThanThreeMonths", Culture); }
        }

        internal static string NoShowData
        {
            get { return ResourceManager.GetString("NoShowData", Culture); }
        }

        internal static string SelectError
        {
            get { return ResourceManager.GetString("SelectError", Culture); }
        }

        internal static string RecordCount
        {
            get { return ResourceManager.GetString("RecordCount", Culture); }
        }

        internal static string PlsSelectOneRecord
        {
            get { return ResourceManager.GetString("PlsSelectOneRecord", Culture); }
        }

        internal static string PlsSelectOneLessRecord
        {
            get { return ResourceManager.GetString("PlsSelectOneLessRecord", Culture); }
        }

        internal static string NoTransInThisTime
        {
            get { return ResourceManager.GetString("NoTransInThisTime", Culture); }
        }
    }
}
