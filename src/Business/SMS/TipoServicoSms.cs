using QuabeLor.Types.Enums;

namespace QuabeLor.Business.SMS
{
    /// <summary>
    /// The TipoServicoSms values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The SMS service setting (TipoServicoSms) is offered as an object list
    /// (DataTypes.objTipoServicoSMS), and the list of SMS services the tree builds is
    /// EnumList.TipoSMSs: these six TipoSMS services with TipoSMS's numbers.
    /// </remarks>
    public enum TipoServicoSms
    {
        PHC = TipoSMS.PHC,
        PortalSms = TipoSMS.PortalSms,
        SICL = TipoSMS.SICL,
        MobileCriativo = TipoSMS.MobileCriativo,
        TeleTaxe = TipoSMS.TeleTaxe,
        MicroApp = TipoSMS.MicroApp
    }
}
