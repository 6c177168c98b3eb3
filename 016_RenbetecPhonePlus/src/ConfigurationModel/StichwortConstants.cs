/*
 * Declares the StichwortEnum and Landesvorwahl value sets and the keyword texts. The keyword texts
 * are const, so their values are copied into callers at build time, and callers must be rebuilt
 * after a change.
 */
namespace Renbetec.PhonePlus.ConfigurationModel
{
    public enum StichwortEnum
    {
        KeinStichwort,
        Basis,
        Ignorieren,
        Optimiert,
        KeineNummer,
        InvalideNummer
    }   

    public enum Landesvorwahl
    {
        Full,
        Plus
    }   

    public static class StichwortConstants
    {
        public const string BASIS_KEYWORD = "PHONE+PLUS";
        public const string IGNORIEREN_KEYWORD = "Ignorieren";
        public const string OPTIMIERT_KEYWORD = "Optimiert";
        public const string KEINE_NUMMER_KEYWORD= "Fehler.keine Nummer erkannt";
        public const string INVALIDE_NUMMER_KEYWORD = "Fehler.Invalide Nummer erkannt";
    }
}
