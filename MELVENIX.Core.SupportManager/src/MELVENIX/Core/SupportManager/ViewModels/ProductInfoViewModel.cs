namespace MELVENIX.Core.SupportManager.ViewModels
{
    public class ProductInfoViewModel
    {
        /// <summary>
        /// Which of the Products page's panels a product goes to.
        /// </summary>
        public enum ProductInfoType
        {
            Installed,
            Available,
            Unavailable
        }
    }
}
