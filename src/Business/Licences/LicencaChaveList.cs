/*
 * Holds licence key rows loaded from the database and finds keys by row ID or by application type;
 * Licenca fills its cached key list through SelectAll and picks the key for each check through
 * IndexOfTipo.
 */
using System.Collections.Generic;
using MV = QuabeLor.Sige3.Business;
using MD = QuabeLor.Data.Sige3;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Licences
{
    public class LicencaChaveList : QuabeLor.Data.Sige3.corLicencaChaveList<LicencaChave>
    {
        public LicencaChaveList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Lets the base list build each loaded row as a LicencaChave.
        /// </summary>
        protected override LicencaChave CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new LicencaChave(database);
        }

        /// <summary>
        /// Builds a new list on every read, so adding to or removing from it leaves this list
        /// unchanged.
        /// </summary>
        public List<object> AsGeneric => GetAsGeneric();

        List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int n = 0; n < Count; n++) list.Add(this[n]);
            return list;
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone refers to the same key objects.
        /// </summary>
        public new LicencaChaveList Clone() => (LicencaChaveList)MemberwiseClone();

        /// <summary>
        /// Membership and position are decided by row ID, not by reference.
        /// </summary>
        public bool Contains(LicencaChave item) => IndexOf(item) != -1;

        public int IndexOfID(long ID)
        {
            int fR = -1;
            for (int n = 0; n < Count && fR == -1; n++) if (this[n].ID == ID) fR = n;
            return fR;
        }

        public int IndexOf(LicencaChave item)
        {
            if ((object)item == null) return -1;
            return IndexOfID(item.ID);
        }


        internal static LicencaChaveList SelectAll(QuabeLor.Data.Sige3.Sige3Database dB)
        {
            LicencaChaveList chaveList = new LicencaChaveList(dB);
            chaveList.SelectAll();
            return chaveList;
        }

        /// <summary>
        /// Returns the first key matching tipo. For Geral every key is considered; for any other
        /// type global keys are skipped, so a global licence is found only by asking for Geral.
        /// </summary>
        internal int IndexOfTipo(AplicacaoTipos tipo)
        {
            for (int n = 0; n < Count; n++)
            {
                if (tipo == AplicacaoTipos.Geral)
                {
                    if (this[n].CheckUtilizacao(tipo)) return n;
                }
                else if (!this[n].ChaveUtilizacao.IsLicencaGlobal)
                {
                    if (this[n].CheckUtilizacao(tipo)) return n;
                }
            }
            return -1;
        }

        /// <summary>
        /// Considers every key, global ones included, and returns the first match.
        /// </summary>
        internal int IndexOfTipoOrGeral(AplicacaoTipos tipo)
        {
            for (int n = 0; n < Count; n++)
            {
                if (this[n].CheckUtilizacao(tipo)) return n;
            }
            return -1;
        }
    }
}
