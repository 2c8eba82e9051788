namespace VelviTra.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("VelviTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string Executing
        {
            get { return ResourceManager.GetString("Executing"); }
        }

        internal static string Success
        {
            get { return ResourceManager.GetString("Success"); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error"); }
        }

        internal static string Logger_Error
        {
            get { return ResourceManager.GetString("Logger_Error"); }
        }

        internal static string Starting_1
        {
            get { return ResourceManager.GetString("Starting_1"); }
        }

        internal static string Starting_2
        {
            get { return ResourceManager.GetString("Starting_2"); }
        }

        internal static string Value_0_Sending
        {
            get { return ResourceManager.GetString("Value_0_Sending"); }
        }

        internal static string Value_0_Receiving
        {
            get { return ResourceManager.GetString("Value_0_Receiving"); }
        }

        internal static string Erasing
        {
            get { return ResourceManager.GetString("Erasing"); }
        }

        internal static string Writing
        {
            get { return ResourceManager.GetString("Writing"); }
        }

        internal static string Ending
        {
            get { return ResourceManager.GetString("Ending"); }
        }

        internal static string Write_Staring
        {
            get { return ResourceManager.GetString("Write_Staring"); }
        }

        internal static string Write_Ending
        {
            get { return ResourceManager.GetString("Write_Ending"); }
        }
    }
}
