using System;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Acessos;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.Config.RedeSIGE.RedesCan;
using QuabeLor.Business.ControloAcessos;

namespace QuabeLor.Business.Salas
{
    /// <summary>
    /// A room (classroom), optionally in a block (SalaBloco), with its timetable and its teachers
    /// for the current school year.
    /// </summary>
    public class Sala : tblSala, IExternalEntity
    {
        private HorarioList _horarios;
        private UtilizadorList _professores;
        private AcessoRegraList _acessoRegras;

        public Sala(Sige3Database db) : base(db) { }

        /// <summary>
        /// Returns null when the ID is not found.
        /// </summary>
        public static Sala GetByID(Sige3Database db, long id)
        {
            var s = new Sala(db);
            if (!s.Select(id)) return null;
            return s;
        }

        /// <summary>
        /// The first room with that external ID, or null.
        /// </summary>
        public static Sala GetByExternalID(string externalID)
        {
            var l = new SalaList(Sige3AppBase.Database);
            l.SelectRowByExternalID(externalID);
            return l.FirstOrDefault();
        }

        /// <summary>
        /// The room a CAN card serves (only room modes have one), or null.
        /// </summary>
        public static Sala GetByCan(RedeCanCard card)
        {
            if (card == null || card.refSala == 0) return null;
            return GetByID(card.Database, card.refSala);
        }

        /// <summary>
        /// The room's timetable in the current school year.
        /// </summary>
        public HorarioList Horarios
        {
            get
            {
                if (_horarios == null)
                {
                    _horarios = new HorarioList(Database);
                    _horarios.SelectRowBySala(ID, Sige3AppBase.AnoLectivoID);
                }
                return _horarios;
            }
        }

        /// <summary>
        /// The teachers of the room (from its timetable).
        /// </summary>
        public UtilizadorList Professores
        {
            get
            {
                if (_professores == null)
                {
                    _professores = new UtilizadorList(Database);
                    _professores.SelectProfessoresBySala(this);
                }
                return _professores;
            }
        }

        /// <summary>
        /// The access rules that cover the room.
        /// </summary>
        public AcessoRegraList AcessoRegras
        {
            get
            {
                if (_acessoRegras == null) _acessoRegras = AcessoRegraList.SelectBySala(Database, ID);
                return _acessoRegras;
            }
        }

        /// <summary>
        /// True when a teacher of the room is inside room salaid at that time: the teacher's last
        /// valid passage there that day, up to data, is an entry.
        /// </summary>
        public bool IsProfessorNaSala(DateTime data, long salaid)
        {
            var acessos = new AcessoSalaList();
            acessos.SelectBySala(salaid);
            foreach (Utilizador prof in Professores)
            {
                var ultimo = acessos
                    .Where(a => a.refUtilizador == prof.ID && a.Valid && a.Data.Date == data.Date && a.Data <= data)
                    .OrderByDescending(a => a.Data)
                    .FirstOrDefault();
                if (ultimo != null && (ultimo.InOut == AccessTypes.Entrada_Passagem || ultimo.InOut == AccessTypes.Entrada))
                    return true;
            }
            return false;
        }

        protected override void ClearPointers()
        {
            _horarios = null;
            _professores = null;
            _acessoRegras = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new SalaList(Database);
        }

        public override string DisplayName => Nome;
    }
}
