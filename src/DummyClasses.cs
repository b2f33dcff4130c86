/*
 * Provides the host's business hooks: triggers that push documents, users and cards to each
 * `SectorEquitrac`'s `DBEqui`, company details read lazily from the `Escola` record, and system
 * details read from the licence and application statics. `EquitracBusinessTriggers` holds one
 * sector for document loads but walks every sector from `SectorEquitracList.GetAll()` for user and
 * card changes. `InfoEmpresa` loads its `Escola` once and caches it, and every text property falls
 * back to an empty string when no school is available. `MD.Show` accepts a message and discards
 * it.
 */
using System;
using System.Linq;
using System.Drawing;

using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Applications;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.SectorEquitracs;
using QuabeLor.Business.EquitracCarregamentoPendentes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Armazems;
using System.DirectoryServices.Protocols;
using System.DirectoryServices;

namespace QuabeLor
{
    public class EquitracBusinessTriggers : IBusinessTriggers
    {
        /// <summary>
        /// May be null when built through `Default()` with no sectors; `Carregamento` then does
        /// nothing and returns Ok(0).
        /// </summary>
        private SectorEquitrac Equi;
        
        public EquitracBusinessTriggers(SectorEquitrac equi)
        {
            Equi = equi;
        }

        /// <summary>
        /// Starts from Ok(0) so a trigger without a sector succeeds with zero. When the sector's
        /// `CarregarConta` fails, an unprocessed pending row (document ID, sector ID, `Processado`
        /// false) is inserted so the failed load is kept, and the failed result is still returned
        /// to the caller.
        /// </summary>
        public Result<decimal> Carregamento(Documento documento)
        {
            Result<decimal> r = Result<decimal>.NewOk(0);
            if (Equi != null)
            {
                r = Equi.DBEqui.CarregarConta(documento);
                if (r.NotOk)
                {
                    EquitracCarregamentoPendente pendente = new EquitracCarregamentoPendente(Sige3AppBase.Database);
                    pendente.refDocumento = documento.ID;
                    pendente.refSector = Equi.ID;
                    pendente.Processado = false;
                    pendente.Insert();
                }
            }
            return r;
        }

        /// <summary>
        /// Adds the user to every sector, not only `Equi`; the results of `AddUser` are ignored, so
        /// the method always reports success.
        /// </summary>
        public Result NewUser(Utilizador utilizador)
        {
            SectorEquitracList lstSectores = SectorEquitracList.GetAll();
            lstSectores.ForEach(p => p.DBEqui.AddUser(utilizador));
            return Result.NewOk();
        }

        public Result UpdateUser(Utilizador utilizador)
        {
            SectorEquitracList lstSectores = SectorEquitracList.GetAll();
            lstSectores.ForEach(p => p.DBEqui.UpdateUser(utilizador));
            return Result.NewOk();
        }

        /// <summary>
        /// A null card, or a card with no user, is a successful no-op; otherwise the card's user is
        /// added to every sector.
        /// </summary>
        public Result InsertCard(Cartao cartao)
        {

            if ((cartao == null) || (cartao.Utilizador == null))
                return Result.NewOk();

            SectorEquitracList lstSectores = SectorEquitracList.GetAll();
            lstSectores.ForEach(p => p.DBEqui.AddUser(cartao.Utilizador));
            return Result.NewOk();
        }

        public Result UpdateCard(Cartao cartao)
        {
            // Same guard and same `AddUser` call as `InsertCard`, with results ignored.
            if ((cartao == null) || (cartao.Utilizador == null))
                return Result.NewOk();

            SectorEquitracList lstSectores = SectorEquitracList.GetAll();
            lstSectores.ForEach(p => p.DBEqui.AddUser(cartao.Utilizador));
            return Result.NewOk();
        }

        /// <summary>
        /// Uses the first sector returned by `GetAll`; with no sectors the instance has a null
        /// `Equi`.
        /// </summary>
        public static EquitracBusinessTriggers Default()
        {
            return new EquitracBusinessTriggers(SectorEquitracList.GetAll().FirstOrDefault());
        }
    }

    public class InfoEmpresa : IInfoEmpresa
    {
        private Escola _Escola;

        public InfoEmpresa() { }

        /// <summary>
        /// Loaded on first access and cached in `_Escola`. `SetEntidadeIfNull` runs first so that
        /// `EntidadeActual` can be read. With no schools in the database, a new `Escola` tied to
        /// the current entity is built but not inserted here. If `Escola.Get` returns null, the
        /// field stays null and the next access queries again.
        /// </summary>
        public Escola Escola
        {
            get
            {
                if (_Escola == null)
                {
                    Sige3AppBase.SetEntidadeIfNull();
                    EscolaList escolas = EscolaList.SelectAll(Sige3AppBase.Database);
                    if (escolas.Count == 0)
                    {
                        _Escola = new Escola(Sige3AppBase.Database);
                        _Escola.refEntidade = Sige3AppBase.Database.EntidadeActual.ID;
                    }
                    else
                    {
                        _Escola = Escola.Get(Sige3AppBase.Database.EntidadeActual);
                    }
                }
                return _Escola;
            }
        }
        /// <summary>
        /// Each accessor returns null or an empty string instead of throwing when no school is
        /// available.
        /// </summary>
        public System.Drawing.Image Image { get { return this.Escola == null ? null : this.Escola.Image; } }
        public string Nome { get { return this.Escola == null ? "" : this.Escola.Nome; } }
        public string Morada { get { return this.Escola == null ? "" : this.Escola.Morada; } }
        public string Telefone { get { return this.Escola == null ? "" : this.Escola.Telefone; } }
        public string Fax { get { return this.Escola == null ? "" : this.Escola.Fax; } }
        public string NIF { get { return this.Escola == null ? "" : this.Escola.NIF; } }
        public string Email { get { return this.Escola == null ? "" : this.Escola.Email; } }
        public string Web { get { return this.Escola == null ? "" : this.Escola.Web; } }
    }


    public class InfoSistema : IInfoSistema
    {
        public InfoSistema() { }

        public string LicencaNome { get { return Licenca.Nome; } }
        /// <summary>
        /// Operator and version read as empty strings when the application has no operator or
        /// application record.
        /// </summary>
        public string OperadorNome { get { return MioApplication.Operador == null ? "" : MioApplication.Operador.Nome; } }
        public string ApplicationVersion { get { return MioApplication.Aplicacao == null ? "" : MioApplication.Aplicacao.Version; } }
        public string AplicacaoTipo { get { return Sige3AppBase.Instance.Sistema.ToString(); } }
    }

    public static class MD
    {
        public static void Show(string s) { }
    }

}
