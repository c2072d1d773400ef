namespace ZALRIVIA.EvriRix.Properties
{
    /// <summary>
    /// The program's images, embedded in the assembly (Ok2.png: the check mark on the chosen COM port).
    /// </summary>
    internal class Resources
    {
        private static System.Drawing.Bitmap ok2;

        internal static System.Drawing.Bitmap Ok2
        {
            get
            {
                if (ok2 == null)
                {
                    // The stream stays open for the bitmap's life, as GDI+ requires.
                    ok2 = new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ZALRIVIA.EvriRix.Properties.Ok2.png"));
                }
                return ok2;
            }
        }
    }
}
