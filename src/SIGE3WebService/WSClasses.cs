namespace SIGE3WebService
{
    using System;
    using QuabeLor.Sige3.Business;
    using QuabeLor;
    using System.Xml.Serialization;

    #region Definiçoes

    /// <summary>
    /// Função de conversão de um item
    /// </summary>
    public delegate object Func(object item);

    /// <summary>
    /// Implemented by the web-service wrappers that hold a business object.
    /// </summary>
    public interface IEntityWrapper
    {
        /// <summary>
        /// XmlIgnore keeps the business object out of XML serialization. Only the wrapper's own
        /// properties are sent.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// Reference to the class of business
        /// </summary>
        object Entity
        { get; set; }
    }

    public interface IUpdatableEntity
    {
        long ID { get; }

        /// <summary>
        /// Returns the new ID wrapped in a Result.
        /// </summary>
        Result<long> Insert(); 

        /// <summary>
        /// The flag selects insert or update.
        /// </summary>
        Result<long> InsertOrUpdate(bool novo); 

        Result<long> Select(long ID); 
        
        Result<bool> Update();
    }

    #endregion
}
