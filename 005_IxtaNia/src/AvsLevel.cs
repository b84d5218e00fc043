/*
 * Short codes 1 through 7 that name address-verification levels, from address or postal code alone
 * up to both together.
 */
namespace IxtaNia
{
    class AvsLevel
    {
        public const short ADDRESS_ONLY = 1;
        public const short POSTAL_ONLY = 2;
        public const short NINE_DIGIT_POSTAL_ONLY = 3;
        public const short ADDRESS_OR_POSTAL = 4;
        public const short ADDRESS_OR_NINE_DIGIT_POSTAL = 5;
        public const short ADDRESS_AND_POSTAL = 6;
        public const short ADDRESS_AND_NINE_DIGIT_POSTAL = 7;
    }
}
