namespace QuabeLor.Business
{
    /// <summary>
    /// Company (school) data printed on reports.
    /// </summary>
    public interface IInfoEmpresa
    {
        System.Drawing.Image Image { get; }
        string Nome { get; }
        string Morada { get; }
        string Telefone { get; }
        string Fax { get; }
        string NIF { get; }
        string Email { get; }
        string Web { get; }
    }
}
