/*
 * Collection of pre-enrolment records with the same helpers as the sibling link list: an item
 * factory, an untyped copy, ID-based lookups, and static queries that return a filled list.
 * SelectAll uses the database it is given, and the filtered query uses Sige3AppBase.Database.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
namespace QuabeLor.Business.PreInscricoes
{
    public class PIUtilizadorList : tblPIUtilizadorList<PIUtilizador>
    {
        public PIUtilizadorList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }
        protected override PIUtilizador CreateItem(Sige3Database database)
        {
            return new PIUtilizador(database);
        }
        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        List<object> GetAsGeneric()
        {
            List<object> Result = new List<object>();
            for (int i = 0; i < Count; i++)
                Result.Add(this[i]);
            return Result;
        }
        public PIUtilizadorList Clone()
        {
            return (PIUtilizadorList)MemberwiseClone();
        }
        /// <summary>
        /// Matches by ID, so a separately loaded copy of a row still counts as contained.
        /// </summary>
        public bool Contains(PIUtilizador item)
        {
            return !(IndexOf(item) == -1);
        }
        public int IndexOfID(Int64 ID)
        {
            int R = -1;
            // Stops at the first match; -1 means no item has that ID, including on an empty list.
            for (int i = 0; (i < Count) && (R == -1); i++)
                if (this[i].ID == ID) R = i;
            return R;
        }
        public int IndexOf(PIUtilizador item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        public static PIUtilizadorList SelectAll(Sige3Database db)
        {
            PIUtilizadorList Items = new PIUtilizadorList(db);
            Items.SelectAll();
            return Items;
        }
        /// <summary>
        /// Filters by state integer, school year and lective year through the base query.
        /// </summary>
        public static PIUtilizadorList SelectByEstadoAnosEscolarELectivo(int estado,long Ano,long AnoLectivo)
        {
            PIUtilizadorList Items = new PIUtilizadorList(Sige3AppBase.Database);
            Items.SelectRowByEstadoAnosEscolarELectivo(estado, Ano, AnoLectivo);
            return Items;
        }
    }
}
