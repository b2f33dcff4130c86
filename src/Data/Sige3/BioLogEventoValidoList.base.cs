using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3	
{
    /// <summary>
    /// Lista de objetos de negócio da classe BioLogEventoValido
    /// </summary>
    [Serializable()]
    public abstract class BioLogEventoValidoList<T> : DBEntityListBase<T, Sige3Database> where T : BioLogEventoValido
    {
        /// <summary>
        /// Declares no select methods of its own.
        /// </summary>
        public BioLogEventoValidoList(Sige3Database Database) : base(Database)
        {
        }
    }    
}
