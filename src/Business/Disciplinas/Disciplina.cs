using System.Drawing;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Disciplinas
{
    /// <summary>
    /// A school subject, with the colours its timetable entries are drawn in.
    /// </summary>
    public class Disciplina : tblDisciplina, IExternalEntity
    {
        public Disciplina(Sige3Database db) : base(db) { }

        /// <summary>
        /// Returns null when the ID is not found.
        /// </summary>
        public static Disciplina GetByID(Sige3Database db, long id)
        {
            var d = new Disciplina(db);
            if (!d.Select(id)) return null;
            return d;
        }

        /// <summary>
        /// The first subject with that external ID, or null.
        /// </summary>
        public static Disciplina GetByExternalID(string externalID)
        {
            var l = new DisciplinaList(Sige3AppBase.Database);
            l.SelectRowByExternalID(externalID);
            return l.FirstOrDefault();
        }

        /// <summary>
        /// CorBack as a colour (the stored int is the ARGB value).
        /// </summary>
        public Color ColorBack
        {
            get { return Color.FromArgb(CorBack); }
            set { CorBack = value.ToArgb(); }
        }

        /// <summary>
        /// CorText as a colour (the stored int is the ARGB value).
        /// </summary>
        public Color ColorText
        {
            get { return Color.FromArgb(CorText); }
            set { CorText = value.ToArgb(); }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new DisciplinaList(Database);
        }

        public override string DisplayName => Nome;
    }
}
