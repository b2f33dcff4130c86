using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3	
{
    /// <summary>
    /// Lista de objetos de negócio da classe BioHorario
    /// </summary>
    [Serializable()]
    public abstract class BioHorarioList<T> : DBEntityListBase<T, Sige3Database> where T : BioHorario
    {
        public BioHorarioList(Sige3Database Database) : base(Database)
        {
        }
        /// <summary>
        /// The procedure name points to a codificação key, so ID here is not the schedule's own ID.
        /// </summary>
        public void SelectRowByCodificacaoID(Int64 ID)
        {
            LoadFromSP("BioHorario_clist_SelectRowByCodificacaoID", ID);
        }
    }    
}
