using QuabeLor.Business;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.CGD_GateWay
{
  /// <summary>
  /// Holds the fields of one gateway payment request and builds its query string.
  /// </summary>
  public class CGD_Brand
  {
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
      // "F" gives two decimals in the current culture, so a comma separator is swapped for a dot:
      // 10.5 becomes "10.50".
      string str1 = amountUnits.ToString("F").Replace(",", ".");
      string str2 = "entityId=" + authentication.entityId;
      // User id and password are sent only when no authorization token is set.
      if (string.IsNullOrEmpty(authentication.Authorization)) str2 = str2 + "&userId=" + authentication.userId + "&password=" + authentication.password;
      string str3 = "&amount=" + str1 + "&currency=" + currency + "&paymentType=" + paymentType + "&paymentBrand=" + paymentBrand + "&shopperResultUrl=" + shopperResultUrl;
      // The prefix is prepended as is; only the number is escaped.
      if (!string.IsNullOrEmpty(AccountId)) str3 = str3 + "&virtualAccount.accountId=" + PrefixoAccountId + EncodeValue(AccountId);
      if (!string.IsNullOrEmpty(merchantTransactionId)) str3 = str3 + "&merchantTransactionId=" + merchantTransactionId;
      if (!string.IsNullOrEmpty(country)) str3 = str3 + "&billing.country=" + country;
      if (!string.IsNullOrEmpty(IP)) str3 = str3 + "&customer.ip=" + EncodeValue(IP);
      if (!string.IsNullOrEmpty(IP)) str3 = str3 + "&customer.surname=" + EncodeValue(surName);
      if (!string.IsNullOrEmpty(IP)) str3 = str3 + "&customer.givenName=" + EncodeValue(givenName);
      if (!string.IsNullOrEmpty(testMode)) str3 = str3 + "&testMode=" + testMode;
      if (!string.IsNullOrEmpty(descriptor)) str3 = str3 + "&descriptor=" + descriptor;
      StringBuilder pBuilder = new StringBuilder();
      foreach (KeyValuePair<string, string> customParameter in customParameters)
      {
        pBuilder.Append('&');
        pBuilder.Append("customParameters[");
        pBuilder.Append(customParameter.Key);
        pBuilder.Append("]");
        pBuilder.Append('=');
        // Custom parameter values are appended unescaped, so they must already be encoded when
        // added.
        pBuilder.Append(customParameter.Value);
      }
      string str4 = str2;
      string str5 = str3;
      StringBuilder stringBuilder = pBuilder;
      string str6 = stringBuilder != null ? stringBuilder.ToString() : null;
      return str4 + str5 + str6;
    }

    private static string EncodeValue(string value)
    {
      return value == null ? null : Uri.EscapeDataString(value);
    }

    public Result createMbRequest(bool verifyMinMax = true, DateTime? expirationDate = null)
    {
      if (verifyMinMax)
      {
        int montanteMinimo = MioApplication.SIGE.Params.Multibanco.MontanteMinimo;
        int montanteMaximo = MioApplication.SIGE.Params.Multibanco.MontanteMaximo;
        decimal montante = AmmountInCentimos ? ammout / 100M : ammout;
        if (montante < montanteMinimo || montante > montanteMaximo) return Result.Error("Montante tem que ser entre " + montanteMinimo + " e " + montanteMaximo);
      }
      DateTime dateTime1 = Sige3AppBase.Database.GetNow();
      // The reference expires seven days after the database's current time unless an expiry date
      // is given.
      DateTime dateTime2 = dateTime1.AddDays(7.0);
      if (expirationDate.HasValue)
        dateTime2 = expirationDate.GetValueOrDefault();
      paymentBrand = "SIBS_MULTIBANCO";
      descriptor = "USAGE";
      // A fresh 32-hex-digit id without hyphens for every request.
      merchantTransactionId = Guid.NewGuid().ToString("N");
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
          dateTime1.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz").Replace("+", "%2b")
        },
        {
          "SIBSMULTIBANCO_RefLmtDtTm",
          dateTime2.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz").Replace("+", "%2b")
        }
      };
      if (!MioApplication.SIGE.Sistema.Params.SIBSTeste)
        return Result.NewOk();
      testMode = "EXTERNAL";
      // Test mode keeps the reference parameters and adds the test environment flag.
      customParameters.Add("SIBS_ENV", "QLY");
      return Result.NewOk();
    }

    public Result createMBWayRequest()
    {
      // Limits are configured in whole units, so they are scaled to cents when the amount is in
      // cents: a minimum of 1 becomes 100.
      int num1 = MioApplication.SIGE.Params.Multibanco.MontanteMinimo * (AmmountInCentimos ? 100 : 1);
      int num2 = MioApplication.SIGE.Params.Multibanco.MontanteMaximo * (AmmountInCentimos ? 100 : 1);
      if (ammout < num1 || ammout > num2)
        return Result.Error("Montante tem que ser entre " + num1 + " e " + num2);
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
      // Replaces any existing custom parameters, so in test mode only SIBS_ENV is sent.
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
