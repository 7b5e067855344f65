namespace PCIPED_HASim.Properties
{
    internal class Resources
    {
        // Placeholder: a blank image stands for the refresh button's picture, which the first commit does not hold.
        internal static System.Drawing.Bitmap refresh
        {
            get
            {
                return new System.Drawing.Bitmap(16, 16);
            }
        }
    }
}
