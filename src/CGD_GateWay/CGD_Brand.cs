/*
 * Holds the fields of a payment gateway request and turns them into a URL query string. The
 * constructor sets defaults: EUR, PT, payment type PA, a "351#" account prefix, amounts in cents,
 * and a result URL taken from system parameters. A caller then runs createMbRequest or
 * createMBWayRequest. Each one checks the amount, sets the brand, creates a new transaction id and
 * loads credentials from system parameters. In test configuration it also adds test fields.
 * BuildQueryString has to run after one of these methods, because it only serializes whatever
 * values the object holds at that moment.
 */
using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.CGD_GateWay
{
  public class CGD_Brand
  {
    /// <summary>
    /// The result URL is read from system parameters when the object is constructed, so later
    /// changes to that parameter do not reach this instance.
    /// </summary>
    public CGD_Brand()
    {
      authentication = new CGD_Authentication();
      customParameters = new Dictionary<string, string>();
      ammout = decimal.Zero;
      currency = "EUR";
      paymentType = "PA";
      country = "PT";
      shopperResultUrl = MioApplication.SIGE.Sistema.Params.SIBShopperResultUrl;
      PrefixoAccountId = "351#";
      AmmountInCentimos = true;
    }

    /// <summary>
    /// This constructor runs the default constructor first and then overrides the defaults. A null
    /// nTel leaves AccountId empty, so BuildQueryString omits the virtual account parameter.
    /// </summary>
    public CGD_Brand(decimal amount, string nTel = null, bool ammountInCentimos = true)
      : this()
    {
      ammout = amount;
      AccountId = nTel;
      AmmountInCentimos = ammountInCentimos;
    }

    public CGD_Authentication authentication { get; set; }

    public decimal ammout { get; set; }

    public bool AmmountInCentimos { get; set; }

    public string currency { get; set; }

    public string paymentType { get; set; }

    public string paymentBrand { get; set; }

    public string merchantTransactionId { get; set; }

    public string shopperResultUrl { get; set; }

    public string country { get; set; }

    public Dictionary<string, string> customParameters { get; set; }

    public string PrefixoAccountId { get; set; }

    public string AccountId { get; set; }

    public string testMode { get; set; }

    public string IP { get; set; }

    public string surName { get; set; }

    public string givenName { get; set; }

    public string descriptor { get; set; }

    public string BuildQueryString()
    {
      // Converts cents to units without changing the stored amount: 1050 becomes 10.50.
      decimal amountUnits = ammout;
      if (AmmountInCentimos) amountUnits = ammout / 100M;
      // The replace covers cultures whose decimal separator is a comma, so text such as 10,50 is
      // sent as 10.50.
      string amountText = amountUnits.ToString("F").Replace(",", ".");
      string accessQuery = "entityId=" + authentication.entityId;
      // entityId is always sent. userId and password are added only when no Authorization token is
      // set.
      if (string.IsNullOrEmpty(authentication.Authorization)) accessQuery = accessQuery + "&userId=" + authentication.userId + "&password=" + authentication.password;
      string paymentQuery = "&amount=" + amountText + "&currency=" + currency + "&paymentType=" + paymentType + "&paymentBrand=" + paymentBrand + "&shopperResultUrl=" + shopperResultUrl;
      // Only the number is percent-encoded and the prefix is kept as is. For example, AccountId
      // 912345678 is sent as 351#912345678.
      if (!string.IsNullOrEmpty(AccountId)) paymentQuery = paymentQuery + "&virtualAccount.accountId=" + PrefixoAccountId + EncodeValue(AccountId);
      if (!string.IsNullOrEmpty(merchantTransactionId)) paymentQuery = paymentQuery + "&merchantTransactionId=" + merchantTransactionId;
      if (!string.IsNullOrEmpty(country)) paymentQuery = paymentQuery + "&billing.country=" + country;
      if (!string.IsNullOrEmpty(IP)) paymentQuery = paymentQuery + "&customer.ip=" + EncodeValue(IP);
      if (!string.IsNullOrEmpty(IP)) paymentQuery = paymentQuery + "&customer.surname=" + EncodeValue(surName);
      if (!string.IsNullOrEmpty(IP)) paymentQuery = paymentQuery + "&customer.givenName=" + EncodeValue(givenName);
      if (!string.IsNullOrEmpty(testMode)) paymentQuery = paymentQuery + "&testMode=" + testMode;
      if (!string.IsNullOrEmpty(descriptor)) paymentQuery = paymentQuery + "&descriptor=" + descriptor;
      StringBuilder pBuilder = new StringBuilder();
      // Each entry is appended as &customParameters[key]=value, in the dictionary's enumeration
      // order. Keys and values are not escaped here, so createMbRequest escapes the plus sign in
      // its dates itself. customParameters must not be null at this point.
      foreach (KeyValuePair<string, string> customParameter in customParameters)
      {
        pBuilder.Append('&');
        pBuilder.Append("customParameters[");
        pBuilder.Append(customParameter.Key);
        pBuilder.Append("]");
        pBuilder.Append('=');
        pBuilder.Append(customParameter.Value);
      }
      return accessQuery + paymentQuery + pBuilder.ToString();
    }

    private static string EncodeValue(string value)
    {
      // A null value stays null, and string concatenation turns it into empty text.
      return value == null ? null : Uri.EscapeDataString(value);
    }

    public Result createMbRequest(bool verifyMinMax = true, DateTime? expirationDate = null)
    {
      // The check compares values in currency units. With cents, a stored 1050 is compared as
      // 10.50 against the integer minimum and maximum.
      if (verifyMinMax)
      {
        int montanteMinimo = MioApplication.SIGE.Params.Multibanco.MontanteMinimo;
        int montanteMaximo = MioApplication.SIGE.Params.Multibanco.MontanteMaximo;
        decimal montante = AmmountInCentimos ? ammout / 100M : ammout;
        if (montante < montanteMinimo || montante > montanteMaximo) return Result.Error("Montante tem que ser entre " + montanteMinimo + " e " + montanteMaximo);
      }
      // The start time comes from the database clock. The limit is seven days after it unless
      // expirationDate is supplied.
      DateTime dataInicio = Sige3AppBase.Database.GetNow();
      DateTime dataLimite = dataInicio.AddDays(7.0);
      if (expirationDate.HasValue)
        dataLimite = expirationDate.GetValueOrDefault();
      paymentBrand = "SIBS_MULTIBANCO";
      descriptor = "USAGE";
      merchantTransactionId = Guid.NewGuid().ToString("N");
      // Any authentication set earlier is replaced with credentials from system parameters.
      authentication = new CGD_Authentication()
      {
        userId = MioApplication.SIGE.Sistema.Params.SIBSGatewayUserId,
        entityId = MioApplication.SIGE.Sistema.Params.SIBSGatewayEntityId,
        password = MioApplication.SIGE.Sistema.Params.SIBSGatewayPassword,
        Authorization = MioApplication.SIGE.Sistema.Params.SIBSGatewayAuthorizationToken
      };
      customParameters = new Dictionary<string, string>()
      {
        {
          "SIBSMULTIBANCO_PtmntEntty",
          MioApplication.SIGE.Sistema.Params.SIBSEntidade
        },
        {
          "SIBSMULTIBANCO_RefIntlDtTm",
          dataInicio.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz").Replace("+", "%2b")
        },
        {
          "SIBSMULTIBANCO_RefLmtDtTm",
          dataLimite.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz").Replace("+", "%2b")
        }
      };
      // Outside test configuration the method returns here. In test configuration it sets testMode
      // and adds the environment parameter to the dictionary built above.
      if (!MioApplication.SIGE.Sistema.Params.SIBSTeste)
        return Result.NewOk();
      testMode = "EXTERNAL";
      customParameters.Add("SIBS_ENV", "QLY");
      return Result.NewOk();
    }

    public Result createMBWayRequest()
    {
      // The limits are scaled to the stored unit rather than converting the amount. With cents and
      // a minimum of 1, the limit becomes 100 and is compared with ammout directly. The error
      // message shows these scaled values.
      int montanteMinimo = MioApplication.SIGE.Params.Multibanco.MontanteMinimo * (AmmountInCentimos ? 100 : 1);
      int montanteMaximo = MioApplication.SIGE.Params.Multibanco.MontanteMaximo * (AmmountInCentimos ? 100 : 1);
      if (ammout < montanteMinimo || ammout > montanteMaximo)
        return Result.Error("Montante tem que ser entre " + montanteMinimo + " e " + montanteMaximo);
      // A phone number is required here, unlike in createMbRequest.
      if (string.IsNullOrEmpty(AccountId))
        return Result.Error("Número não pode estar vazio!");
      paymentBrand = "MBWAY";
      paymentType = "DB";
      merchantTransactionId = Guid.NewGuid().ToString("N");
      authentication = new CGD_Authentication()
      {
        userId = MioApplication.SIGE.Sistema.Params.SIBSGatewayUserId,
        entityId = MioApplication.SIGE.Sistema.Params.SIBSGatewayEntityId,
        password = MioApplication.SIGE.Sistema.Params.SIBSGatewayPassword,
        Authorization = MioApplication.SIGE.Sistema.Params.SIBSGatewayAuthorizationToken
      };
      if (!MioApplication.SIGE.Sistema.Params.SIBSTeste)
        return Result.NewOk();
      testMode = "EXTERNAL";
      // In test mode the dictionary is replaced by one holding only the environment key. Otherwise
      // the existing dictionary, empty from the constructor unless the caller filled it, is kept.
      customParameters = new Dictionary<string, string>()
      {
        {
          "SIBS_ENV",
          "QLY"
        }
      };
      return Result.NewOk();
    }
  }
}
