/*
 * Wraps TotaisExternalID entities for the web service. Each holds two counts, ComExternalID and
 * SemExternalID, readable and writable through the entity. The static GetTotais methods each call
 * one TotaisExternalIDList query and convert its result. The methods differ only in which query
 * they call, and GetTotaisUtilizadorByGrupo passes a grupo ID through.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.TotaisExternalIDs;
using QuabeLor.Sige3.Business;

namespace QuabeLor.WebServices.DataClasses
{
    public class WSTotaisExternalID : SIGEWebService.EntityWrapper<TotaisExternalID>
    {
        public WSTotaisExternalID()
        {
            Entity = new TotaisExternalID(Sige3AppBase.Database);
        }

        public WSTotaisExternalID(TotaisExternalID iten)
            :
            base(iten)
        {
        }

        public static List<WSTotaisExternalID> Convert(List<TotaisExternalID> lista)
        {
            return Convert<WSTotaisExternalID>(lista);
        }

        public static implicit operator WSTotaisExternalID(TotaisExternalID item)
        {
            if (item == null) return null;

            return new WSTotaisExternalID(item);
        }

        public static implicit operator TotaisExternalID(WSTotaisExternalID item)
        {
            if (item == null) return null;

            return item.Entity;
        }

        /// <summary>
        /// Reads and writes the entity's count directly; SemExternalID below is its counterpart.
        /// </summary>
        public int ComExternalID
        {
            get { return Entity.ComExternalID; }

            set { Entity.ComExternalID = value; }

        }

        public int SemExternalID
        {
            get { return Entity.SemExternalID; }

            set { Entity.SemExternalID = value; }

        }

        /// <summary>
        /// Each of these methods maps a TotaisExternalIDList query one-to-one onto a list of
        /// wrappers.
        /// </summary>
        public static List<WSTotaisExternalID> GetTotaisAno()
        {
            return Convert(TotaisExternalIDList.GetAno());
        }

        public static List<WSTotaisExternalID> GetTotaisCiclo()
        {
            return Convert(TotaisExternalIDList.GetCiclo());
        }

        public static List<WSTotaisExternalID> GetTotaisGrupo()
        {
            return Convert(TotaisExternalIDList.GetGrupo());
        }

        public static List<WSTotaisExternalID> GetTotaisHorario()
        {
            return Convert(TotaisExternalIDList.GetHorario());
        }

        public static List<WSTotaisExternalID> GetTotaisTurma()
        {
            return Convert(TotaisExternalIDList.GetTurma());
        }

        public static List<WSTotaisExternalID> GetTotaisUtilizador()
        {
            return Convert(TotaisExternalIDList.GetUtilizador());
        }

		/// <summary>
		/// The only query that takes an argument; the grupo ID is passed through unchanged.
		/// </summary>
		public static List<WSTotaisExternalID> GetTotaisUtilizadorByGrupo(long grupoid)
		{
			return Convert(TotaisExternalIDList.GetUtilizadorByGrupo(grupoid));
		}
    }
}
