/*
 * Plain data holder pairing a business type with its number.
 */
namespace EduClient2016.Dialog
{
    public class BusinessTypeAndNo
    {
        public string businessType { get; set; }
        public string businessTypeNo { get; set; }
    }
}
