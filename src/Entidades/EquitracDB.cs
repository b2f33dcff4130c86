using System;
using System.Data;
using System.Data.Common;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.DataAccess;

namespace QuabeLor.Entidades
{
    /// <summary>
    /// The print-accounting (Equitrac) database of a sector, reached with the sector's server,
    /// database, user and password through the application's ADO.NET provider. Its procedures
    /// CarregarConta, AddUser and UpdateUser keep the users' print accounts, by user code.
    /// </summary>
    public class EquitracDB
    {
        private readonly string _connectionString;

        public EquitracDB(string server, string database, string userID, string password)
        {
            _connectionString = DatabaseHelper.BuildConnectionString(server ?? "", database ?? "", userID ?? "", password ?? "");
        }

        /// <summary>
        /// Adds the document's total to the print account of the document's user and returns the
        /// account's new balance.
        /// </summary>
        public Result<decimal> CarregarConta(Documento documento)
        {
            try
            {
                Utilizador ut = documento == null ? null : documento.Utilizador;
                if (ut == null)
                    return Result<decimal>.Error(Strings.MioResources.UtilizadorInvalido);
                object saldo = Executar("CarregarConta", ut.Codigo, documento.Total, documento.ID);
                return Result<decimal>.NewOk(saldo == null || saldo == DBNull.Value ? 0 : Convert.ToDecimal(saldo));
            }
            catch (Exception ex)
            {
                return Result<decimal>.Error(ex);
            }
        }

        /// <summary>Creates the user's print account.</summary>
        public Result AddUser(Utilizador utilizador)
        {
            return Conta("AddUser", utilizador);
        }

        /// <summary>Updates the name of the user's print account.</summary>
        public Result UpdateUser(Utilizador utilizador)
        {
            return Conta("UpdateUser", utilizador);
        }

        private Result Conta(string procedimento, Utilizador utilizador)
        {
            if (utilizador == null)
                return Result.Error(Strings.MioResources.UtilizadorInvalido);
            try
            {
                Executar(procedimento, utilizador.Codigo, utilizador.NomeCompleto);
                return Result.NewOk();
            }
            catch (Exception ex)
            {
                return Result.Error(ex);
            }
        }

        /// <summary>Runs the procedure with positional values and returns its first value.</summary>
        private object Executar(string procedimento, params object[] valores)
        {
            using (DbConnection cn = DatabaseHelper.Open(_connectionString))
            using (DbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = procedimento;
                for (int i = 0; i < valores.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "p" + (i + 1);
                    p.Value = valores[i] ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
                return cmd.ExecuteScalar();
            }
        }
    }
}
