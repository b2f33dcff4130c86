using System;
using MA = QuabeLor.Applications;
using MV = QuabeLor.Sige3.Business;
using MD = QuabeLor.Data.Sige3;
using MC = QuabeLor.Copyright;
using Postos = QuabeLor.Business.Config.RedeSIGE.Postos;
using Aplicacoes = QuabeLor.Business.Config.Aplicacoes;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Licences
{
    public class LicencaChave : QuabeLor.Data.Sige3.corLicencaChave
    {
        /// <summary>
        /// Parsed forms of Activacao, Utilizacao and Actualizacao; null means not parsed since the
        /// last change.
        /// </summary>
        MC.ChaveActivacao _chaveActivacao;
        MC.ChaveUtilizacao _chaveUtilizacao;
        MC.ChaveActivacao _chaveActualizacao;

        /// <summary>
        /// Gives a new, unsaved row the defaults: not deleted, stamped with the current time, user
        /// and PC 0.
        /// </summary>
        public LicencaChave(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
            deleted = QuabeLor.Data.Deleteds.NotDeleted;
            UPD = Types.MioTime.Now;
            USR = 0;
            PC = 0;
        }

        public MC.ChaveActivacao ChaveActivacao => (_chaveActivacao == null) ? (_chaveActivacao = new MC.ChaveActivacao(Activacao)) : _chaveActivacao;


        public override string Activacao
        {
            get
            {
                return base.Activacao;
            }
            set
            {
                base.Activacao = value;
                _chaveActivacao = null;
            }
        }

        public MC.ChaveUtilizacao ChaveUtilizacao => (_chaveUtilizacao == null) ? (_chaveUtilizacao = new MC.ChaveUtilizacao(Utilizacao)) : _chaveUtilizacao;


        public MC.ChaveActivacao ChaveActualizacao => (_chaveActualizacao == null) ? (_chaveActualizacao = new MC.ChaveActivacao(Actualizacao)) : _chaveActualizacao;


        /// <summary>
        /// Copies Activacao into an empty Actualizacao first, and clears the parsed update by hand
        /// because this class has no Actualizacao setter to do it. The key passes only if both
        /// parsed keys are valid, share the utilization ID and hardware parameter, and neither the
        /// update nor the utilization validity date has passed.
        /// </summary>
        public bool CanUpdateMe()
        {
            if (String.IsNullOrEmpty(Actualizacao))
            {
                Actualizacao = Activacao;
                _chaveActualizacao = null;
            }

            if (!ChaveActivacao.IsValid()) return false;
            if (!ChaveActualizacao.IsValid()) return false;
            return ChaveActualizacao.ChaveUtilizacaoID == ChaveActivacao.ChaveUtilizacaoID
                && ChaveActualizacao.ParametroActivacao == ChaveActivacao.ParametroActivacao
                && ChaveActualizacao.ValidadeActualizacao >= MV.Sige3AppBase.Now
                && ChaveActualizacao.ValidadeUtilizacao >= MV.Sige3AppBase.Now;
        }
        /// <summary>
        /// Unlike CanUpdateMe, an empty Actualizacao simply fails here. The update key must also be
        /// of the update type, and hardware parameters are not compared.
        /// </summary>
        public bool IsActualizacaoValid()
        {
            if (String.IsNullOrEmpty(Actualizacao)) return false;
            if (!ChaveActivacao.IsValid()) return false;
            if (!ChaveActualizacao.IsValid()) return false;
            return ChaveActualizacao.ChaveUtilizacaoID == ChaveActivacao.ChaveUtilizacaoID && ChaveActualizacao.TipoChave == MC.ChaveActivacao.TiposChave.Actualizacao
                && ChaveActualizacao.ValidadeActualizacao >= MV.Sige3AppBase.Now
                && ChaveActualizacao.ValidadeUtilizacao >= MV.Sige3AppBase.Now;
        }

        public override string Utilizacao
        {
            get
            {
                return base.Utilizacao;
            }
            set
            {
                base.Utilizacao = value;
                _chaveUtilizacao = null;
            }
        }

        public bool IsUnicard => ChaveUtilizacao.TipoSistema == 2;

        public new LicencaChave Clone() => (LicencaChave)MemberwiseClone();

        /// <summary>
        /// Identity is the database ID, so two objects for the same row compare equal.
        /// </summary>
        public bool Equals(LicencaChave obj)
        {
            if (obj == null) return false;
            return obj.ID == ID;
        }


        public bool CheckUtilizacao(QuabeLor.Types.Enums2.AplicacaoTipos tipo)
        {
            // Matches only when the current installation's SYSID, the system type stored in this
            // key, and the requested application type all agree with the utilization key.
            bool fck = ChaveUtilizacao.Check(Licenca.SYSID, (int)ChaveUtilizacao.TipoSistema, (int)tipo);
            return fck;
        }

        /// <summary>
        /// Maps the activation grade to a result. An empty activation still runs when the
        /// utilization is present, parses without error, carries this installation's SYSID, and at
        /// most one posto is registered; for example, no activation with two postos gives
        /// NAO_LICENCIADO. A structurally invalid activation also ends as NAO_LICENCIADO through
        /// the default branch.
        /// </summary>
        internal LicencaResult CanRun()
        {
            switch (IsActivacaoValid())
            {
                case ActivacaoResults.Ok:
                    return new LicencaResult(LicencaResult.Results.Ok);
                case ActivacaoResults.Empty:
                    if (string.IsNullOrEmpty(Utilizacao)) return new LicencaResult(LicencaResult.Results.NAO_LICENCIADO);
                    if (ChaveUtilizacao.Erro) return new LicencaResult(LicencaResult.Results.NAO_LICENCIADO);
                    if (ChaveUtilizacao.SysID != Licenca.SYSID) return new LicencaResult(LicencaResult.Results.NAO_LICENCIADO);
                    if (Postos.PostoAplicacaoList.SelectAll(Sige3AppBase.Database).Count > 1) return new LicencaResult(LicencaResult.Results.NAO_LICENCIADO);
                    return new LicencaResult(LicencaResult.Results.Ok);
                case ActivacaoResults.Fraud:
                    return new LicencaResult(LicencaResult.Results.Error_Fraud);
                case ActivacaoResults.UtilizacaoInvalid:
                    return new LicencaResult(LicencaResult.Results.Error_Utilizacao);
                default:
                    return new LicencaResult(LicencaResult.Results.NAO_LICENCIADO);
            }
        }


        internal bool ActivacaoValid()
        {
            switch (IsActivacaoValid())
            {
                case ActivacaoResults.Ok: return true;
                default: break;
            }
            return false;
        }
        /// <summary>
        /// Lighter grade used for posto and module decisions: presence and structure only.
        /// </summary>
        internal bool ActivacaoValidPostos()
        {
            switch (IsActivacaoValidPostos())
            {
                case ActivacaoResults.Ok: return true;
                default:; return false;
            }
        }

        internal bool CanInsertAplicacao(AplicacaoTipos tipo, Postos.PostoAplicacao.UpdateTypes _updateType)
        {
            if (CheckUtilizacao(tipo))
            {
                // Under a global licence an update of an existing posto is always allowed; every
                // other case is counted below.
                if (ChaveUtilizacao.IsLicencaGlobal && _updateType == Postos.PostoAplicacao.UpdateTypes.Update)
                {
                    return true;
                }
                else
                {
                    // A global licence counts all postos, a per-type licence only postos of this
                    // type, and zero licences means unlimited. The test is strict, so a new posto
                    // needs a free slot: 3 licences with 2 postos allows, with 3 refuses.
                    Postos.PostoAplicacaoList list = new Postos.PostoAplicacaoList(Sige3AppBase.Database);
                    if (ChaveUtilizacao.IsLicencaGlobal)
                    {
                        if (ChaveUtilizacao.NumeroLicencas == 0) return true;
                        list.SelectAll();
                        if (ChaveUtilizacao.NumeroLicencas > list.Count) return true;
                    }
                    else
                    {
                        if (ChaveUtilizacao.NumeroLicencas == 0) return true;
                        list.SelectByTipo(tipo);
                        if (ChaveUtilizacao.NumeroLicencas > list.Count) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same counting rules as CanInsertAplicacao, but against registered applications and with
        /// &gt;=, so the count may reach the limit: 3 licences with 3 applications passes, with 4
        /// fails.
        /// </summary>
        internal bool VerifyAplicacao(AplicacaoTipos tipo)
        {
            if (CheckUtilizacao(tipo))
            {
                Aplicacoes.AplicacaoList list = new Aplicacoes.AplicacaoList(Sige3AppBase.Database);
                if (ChaveUtilizacao.IsLicencaGlobal)
                {
                    if (ChaveUtilizacao.NumeroLicencas == 0) return true;
                    list.SelectAll();
                    if (ChaveUtilizacao.NumeroLicencas >= list.Count) return true;
                }
                else
                {
                    if (ChaveUtilizacao.NumeroLicencas == 0) return true;
                    list.SelectByTipo(tipo);
                    if (ChaveUtilizacao.NumeroLicencas >= list.Count) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shared by all keys; an empty result is not kept and is recomputed on the next read.
        /// </summary>
        static string _ParametroHardware;
        public static string ParametroHardware
        {
            get
            {
                if (!String.IsNullOrEmpty(_ParametroHardware)) return _ParametroHardware;
                _ParametroHardware = MC.ChaveActivacao.GetParamentroActivacao();
                return _ParametroHardware;
            }
        }

        private enum ActivacaoResults
        {
            Ok = 0,
            Empty = 1,
            Invalid = 2,
            Fraud = 3,
            UtilizacaoInvalid = 4
        }

        /// <summary>
        /// The order decides the reported reason: an expired key reports UtilizacaoInvalid even if
        /// its activation would also fail the structure or hardware checks. Fraud means the
        /// activation does not match this machine's hardware parameter together with the key's
        /// utilization ID, and that pair is logged.
        /// </summary>
        private ActivacaoResults IsActivacaoValid()
        {
            if (String.IsNullOrEmpty(Activacao)) return ActivacaoResults.Empty;
            if (!ValidadeUtilizacao()) return ActivacaoResults.UtilizacaoInvalid;
            if (!ChaveActivacao.IsValid()) return ActivacaoResults.Invalid;
            if (!ChaveActivacao.Check(ParametroHardware, ChaveUtilizacao.ChaveUtilizacaoID))
            {
                QuabeLor.Applications.MioApplicationBase.Log(ParametroHardware + "|" + ChaveUtilizacao.ChaveUtilizacaoID);
                return ActivacaoResults.Fraud;
            }
            return ActivacaoResults.Ok;
        }

        /// <summary>
        /// The activation's own utilization date is tried first; a non-empty update key can extend
        /// it with a later date.
        /// </summary>
        private bool ValidadeUtilizacao()
        {
            if (ChaveActivacao == null) return false;
            if (ChaveActivacao.ValidadeUtilizacao >= Sige3AppBase.Now) return true;
            if (String.IsNullOrEmpty(Actualizacao)) return false;
            if (ChaveActualizacao.ValidadeUtilizacao >= Sige3AppBase.Now) return true;
            return false;
        }

        /// <summary>
        /// Skips the expiry and hardware checks that IsActivacaoValid performs.
        /// </summary>
        private ActivacaoResults IsActivacaoValidPostos()
        {
            if (String.IsNullOrEmpty(Activacao)) return ActivacaoResults.Empty;
            if (!ChaveActivacao.IsValid()) return ActivacaoResults.Invalid;
            return ActivacaoResults.Ok;
        }


        public Errors Error;
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.UtilizacaoInvalid: return Strings.MioResources.Chave_de_utilizaçao_inválida;
                default:
                    return "";
            }
        }

        public enum Errors
        {
            none = 0,
            UtilizacaoInvalid
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// An empty utilization is accepted; a non-empty one must parse as valid, otherwise Error
        /// becomes UtilizacaoInvalid and ErrorMsg returns its localized message.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError && Utilizacao.Length > 0 && !ChaveUtilizacao.IsValid()) Error = Errors.UtilizacaoInvalid;
            return NoError;
        }
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Soft-deletes every key row in the database, not only this one, by flagging each as
        /// deleted and saving it in turn; cached lists such as Licenca.Chaves are not reloaded by
        /// this.
        /// </summary>
        public void DeleteKeys()
        {
            LicencaChaveList list = new LicencaChaveList(Sige3AppBase.Database);
            list.SelectAll();
            foreach (LicencaChave key in list)
            {
                key.deleted = QuabeLor.Data.Deleteds.Deleted;
                key.Update();
            }
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new LicencaChaveList(Database);
        }

        public override string DisplayName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the third character of the licence type as the region digit. int.TryParse sets r
        /// to 0 when that character is not a digit, and Licenca.GetRegiao treats 0 as 1. A type
        /// shorter than three characters makes Substring throw.
        /// </summary>
        internal int GetRegiao()
        {
            int r = -1;
            int.TryParse(ChaveUtilizacao.TipoLicenca.Substring(2, 1), out r);
            return r;
        }
    }
}
