namespace QuabeLor.CGD_GateWay
{
  /// <summary>
  /// Credentials of the SIBS payment gateway sent with a CGD_Brand request: the entity, and
  /// either the authorization token or the user and password.
  /// </summary>
  public class CGD_Authentication
  {
    public string entityId { get; set; }

    public string userId { get; set; }

    public string password { get; set; }

    public string Authorization { get; set; }
  }
}
