namespace QuabeLor.Sige3.Data {
    using System;

    
    /// <summary>
    /// Campos de controlo de alterações de um registo
    /// </summary>
    internal interface IDataUpd {

        /// <summary>
        /// These four members hold the change-control fields of a record: deletion state, update
        /// time, and the PC and USR identifiers.
        /// </summary>
        QuabeLor.Data.Deleteds deleted { get; set; }

        DateTime UPD { get; set; }

        long PC { get; set; }

        long USR { get; set; }
    }
}
