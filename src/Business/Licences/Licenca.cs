/*
 * Keeps the installation's licence as static, lazily loaded state: the single licence record,
 * which holds the name and SYSID, and the list of licence keys. Both are read through
 * Sige3AppBase.Database on first use. Each question about whether an application type may run or
 * be added picks a key from Chaves and then defers to that key's own checks. The key is either the
 * first one whose utilization matches, or a type-specific key with a general fallback. Refresh
 * drops the record and key caches so the next access reloads them, but the cached region and
 * attendance-module answers survive it.
 */
using System;
using MV = QuabeLor.Sige3.Business;
using MD = QuabeLor.Data.Sige3;
using MC = QuabeLor.Copyright;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Licences
{
    public static class Licenca
    {
        static LicencaDB _db;
        /// <summary>
        /// Loaded on first access through GetForced, which inserts a licence row when the table is
        /// empty, so reading Nome or SYSID on an empty database creates that row.
        /// </summary>
        static LicencaDB db => (_db == null) ? (_db = LicencaList.GetForced()) : _db;
        public static string Nome { get { return db.Nome; } set { db.Nome = value; } }
        public static string SYSID { get { return db.SYSID; } set { db.SYSID = value; } }


        static LicencaChaveList _chaves;
        public static LicencaChaveList Chaves
        {
            get
            {
                if (_chaves == null)
                {
                    // Loaded once and kept until Refresh; keys whose utilization application type
                    // is 13 are dropped here, so Check, the lookups and the region calculation
                    // never see them.
                    _chaves = LicencaChaveList.SelectAll(QuabeLor.Sige3.Business.Sige3AppBase.Database);
                    _chaves.RemoveAll(p => p.ChaveUtilizacao != null && p.ChaveUtilizacao.TipoAplicacao == 13);
                }
                return _chaves;
            }
        }

        /// <summary>
        /// Walks the keys in list order and returns the first OK result from a key whose
        /// utilization matches tipo; a matching key that fails CanRun does not stop the search, so
        /// a later key can still pass. With no match, or no passing match, the result is
        /// Error_Utilizacao rather than the failing key's own reason.
        /// </summary>
        public static LicencaResult Check(QuabeLor.Types.Enums2.AplicacaoTipos tipo)
        {
            QuabeLor.Applications.MioApplicationBase.Log("numero: " + Chaves.Count);
            for (int n = 0; n < Chaves.Count; n++)
            {
                QuabeLor.Applications.MioApplicationBase.Log("chave: " + Chaves[n].ChaveUtilizacao.TipoAplicacao.ToString());
                if (Chaves[n].CheckUtilizacao(tipo))
                {
                    QuabeLor.Applications.MioApplicationBase.Log("chave: OK");
                    LicencaResult result = Chaves[n].CanRun();
                    QuabeLor.Applications.MioApplicationBase.Log("chave can run: " + result.ToString());
                    if (result.IsOk()) return result;
                }
            }
            return new LicencaResult(LicencaResult.Results.Error_Utilizacao);
        }

        public static bool CheckAplicacao(QuabeLor.Types.Enums2.AplicacaoTipos aplicacaoTipos, PostoAplicacao.UpdateTypes _updateType)
        {
            // Needs a key for the type or the general key, a structurally valid activation, and
            // room for one more posto under the key's licence count; expiry and hardware are not
            // checked on this path.
            LicencaChave chave = GetChaveUtilizacaoOrGeral(aplicacaoTipos);
            if (chave is null) return false;
            else if (!chave.ActivacaoValidPostos()) return false;
            else if (!chave.CanInsertAplicacao(aplicacaoTipos, _updateType)) return false;
            else return true;
        }

        public static bool CheckAplicacao(QuabeLor.Types.Enums2.AplicacaoTipos aplicacaoTipos)
        {
            // Same key choice as the overload above, but capacity is checked through
            // VerifyAplicacao against registered applications instead of postos.
            LicencaChave chave = GetChaveUtilizacaoOrGeral(aplicacaoTipos);
            if (chave is null) return false;
            else if (!chave.VerifyAplicacao(aplicacaoTipos)) return false;
            else return true;
        }

        /// <summary>
        /// IndexOfTipo skips global keys for a specific type, so a global licence is reached only
        /// through the Geral fallback.
        /// </summary>
        public static LicencaChave GetChaveUtilizacaoOrGeral(AplicacaoTipos tipo)
        {
            var fIndex = Chaves.IndexOfTipo(tipo);
            if (fIndex == -1) fIndex = Chaves.IndexOfTipo(AplicacaoTipos.Geral);
            if (fIndex == -1) return null;
            else return Chaves[fIndex];
        }


        public static LicencaChave GetChaveUtilizacao(AplicacaoTipos tipo)
        {
            var fIndex = Chaves.IndexOfTipo(tipo);
            if (fIndex == -1) return null;
            else return Chaves[fIndex];
        }

        public static bool Update() => db.Update();

        public static void Refresh()
        {
            // Only the record and key caches are cleared; the next read of db or Chaves reloads
            // them from the database.
            _db = null;
            _chaves = null;
        }

        /// <summary>
        /// -2 marks "not yet computed" because GetRegiao itself can return -1; Refresh does not
        /// reset it.
        /// </summary>
        static int _Regiao = -2;
        public static int Regiao
        {
            get
            {
                if (_Regiao == -2)
                {
                    _Regiao = GetRegiao();
                }
                return _Regiao;
            }
        }

        /// <summary>
        /// GetRegiao maps region 0 to 1, so 0 and 1 both count as local, and so does -1 (no keys or
        /// conflicting keys).
        /// </summary>
        public static bool IsEstrangeiro => Regiao > 1;

        /// <summary>
        /// Combines the regions of all keys: 0 is treated as 1, -1 is ignored, and any two
        /// different regions make the whole answer -1. Example: keys with 0, 1 and -1 give 1; keys
        /// with 1 and 2 give -1; no keys give -1.
        /// </summary>
        static int GetRegiao()
        {
            int iRegiao = -1;
            if (Chaves.Count == 0) return -1;
            else
            {
                for (int n = 0; n < Chaves.Count; n++)
                {
                    int iReg = Chaves[n].GetRegiao();
                    if (iReg == 0) iReg = 1;
                    if (iReg != -1)
                    {
                        if (iRegiao == -1) iRegiao = iReg;
                        else if (iRegiao != iReg) return -1;
                    }
                }
                return iRegiao;
            }
        }

        public static string GetValidade()
        {
            return QuabeLor.MioConv.DateToStr(GetValidadeDate(), "");
        }

        /// <summary>
        /// Prefers the general key, then the web point-of-sale key, which itself falls back to
        /// general. From the chosen key, the update key's date wins when it carries a utilization
        /// ID; otherwise the activation's date is used. The fixed early date returned below means
        /// no key was found.
        /// </summary>
        public static DateTime GetValidadeDate()
        {
            LicencaChave fChave = GetChaveUtilizacaoOrGeral(AplicacaoTipos.Geral);
            if (fChave is null)
            {
                fChave = GetChaveUtilizacaoOrGeral(AplicacaoTipos.MaquinaPontoVendaWeb);
            }
            if (fChave is null) return new DateTime(1900, 1, 1);
            MC.ChaveActivacao fectivacao = fChave.ChaveActualizacao;
            if (fectivacao != null && fectivacao.ChaveUtilizacaoID != 0) return fectivacao.ValidadeActualizacao;
            fectivacao = fChave.ChaveActivacao;
            if (fectivacao != null) return fectivacao.ValidadeActualizacao;
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// Caches the outcome of CheckModuloAssiduidade; Refresh does not clear it, so the first
        /// answer holds for the life of the process.
        /// </summary>
        static LicencaChave _chaveModuloAssiduidade;

        public static bool CheckModuloAssiduidade()
        {
            // Each failure path stores a freshly constructed key instead of null, so the lookup
            // runs only once; the answer is then read from the stored key's ID, where 0 gives
            // false.
            if (_chaveModuloAssiduidade is null)
            {
                _chaveModuloAssiduidade = GetChaveUtilizacao(AplicacaoTipos.Assiduidade);
                if (_chaveModuloAssiduidade is null)
                {
                    // nao tem chave de assiduidade
                    _chaveModuloAssiduidade = new LicencaChave(Sige3AppBase.Database);
                }
                else
                {
                    //tem chave de assiduidade
                    QuabeLor.Applications.MioApplicationBase.Log("Com assiduidade");
                    bool ok = _chaveModuloAssiduidade.CheckUtilizacao(AplicacaoTipos.Assiduidade);
                    if (!ok)
                    {
                        QuabeLor.Applications.MioApplicationBase.Log("Chave assiduidade inválida");
                        _chaveModuloAssiduidade = new LicencaChave(Sige3AppBase.Database);
                    }
                    else
                    {
                        // Only the presence and structure of the activation are checked here, not
                        // expiry or hardware.
                        bool ok1 = _chaveModuloAssiduidade.ActivacaoValidPostos();
                        if (!ok1)
                        {
                            QuabeLor.Applications.MioApplicationBase.Log("Chave de assiduidade sem activacao");
                            _chaveModuloAssiduidade = new LicencaChave(Sige3AppBase.Database);
                        }
                    }
                }
            }
            if (_chaveModuloAssiduidade.ID == 0) return false;
            return true;
        }
        public static string GetNomeVendaDirecta()
        {
            // One specific SYSID gets a different label for direct sales; every other installation
            // gets the standard text.
            switch (SYSID)
            {
                case "OBRONIA":
                    return Strings.MioResources.Consumo_sem_cartao;
                default:
                    return Strings.MioResources.VendaDirecta;
            }
        }

    }
}
