using System;
using QuabeLor.Business.Relatorios.Enums;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// A drawing of a report: points, by Tipo and refID, at the design item (data box, image, line, report ...) it places.
    /// </summary>
    public class Desenho : QuabeLor.Data.Sige3.rptDesenho
    {
        public enum Errors
        {
            none
        }
        public Errors Error;

        public Desenho(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The first drawing of that type pointing at refID, or null when there is none.
        /// </summary>
        public static Desenho GetByTipoRefID(Sige3Database db, DesenhoTipos tipo, long refID)
        {
            DesenhoList list = new DesenhoList(db);
            list.SelectRowByTipoRefID((int)tipo, refID);
            if (list.Count == 0)
                return null;
            return list[0];
        }

        public int TipoLocalAsInt
        {
            get { return base.TipoLocal; }
            set { base.TipoLocal = value; }
        }

        public override string ErrorMsg()
        {
            return "";
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DesenhoList(this.Database);
        }

        public override string DisplayName
        {
            get { return ""; }
        }
    }
}
