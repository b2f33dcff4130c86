/*
 * Carries the outcome of an operation as one Ok flag plus a message, an optional exception and
 * optional data. The static factories build ok or error results, and the generic ones hand off to
 * Result<T> so the data stays typed. DoInsert turns an entity insert into a Result, so callers get
 * an error result instead of handling exceptions.
 */
using System;

namespace QuabeLor
{
    /// <summary>
    /// Outcome of an operation: Ok, or an error message (and the exception when there was one).
    /// Dados carries the data of a successful call, if any.
    /// </summary>
    public class Result
    {
        public bool Ok { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Kept out of JSON, so a serialized result carries only the message of a failure.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Exception Exception { get; set; }

        public virtual object Dados { get; set; }

        public bool IsOk
        {
            get { return Ok; }
        }

        /// <summary>
        /// IsError, NotOk and IsNotOk all read !Ok, so they always agree.
        /// </summary>
        public bool IsError
        {
            get { return !Ok; }
        }

        public bool NotOk
        {
            get { return !Ok; }
        }

        public bool IsNotOk
        {
            get { return !Ok; }
        }

        public string ErrorMsg
        {
            get { return Message; }
        }

        public string GetErrorMessage()
        {
            return Message;
        }

        public static Result NewOk()
        {
            return new Result { Ok = true };
        }

        public static Result<T> NewOk<T>(T dados)
        {
            return Result<T>.NewOk(dados);
        }

        /// <summary>
        /// Message is not only for failures: this ok result carries one too.
        /// </summary>
        public static Result<T> NewOk<T>(T dados, string message)
        {
            var r = Result<T>.NewOk(dados);
            r.Message = message;
            return r;
        }

        public static Result Error(string message)
        {
            return new Result { Ok = false, Message = message };
        }

        public static Result Error(Exception ex)
        {
            // A null exception gives an empty message and a null Exception.
            return new Result { Ok = false, Message = ex == null ? "" : ex.Message, Exception = ex };
        }

        public static Result<T> Error<T>(string message, T dados)
        {
            var r = Result<T>.Error(message);
            r.Value = dados;
            return r;
        }

        /// <summary>
        /// Inserts the entity: Ok when it got an ID, else the entity's error message.
        /// </summary>
        public static Result DoInsert(QuabeLor.Data.IDBEntityBase entity)
        {
            try
            {
                // Only a positive return counts as inserted; if Insert returns 0, the result takes
                // the entity's own ErrorMsg.
                if (entity.Insert() > 0)
                    return NewOk();
                return Error(entity.ErrorMsg());
            }
            catch (Exception ex)
            {
                // An exception from Insert comes back as an error result and is not rethrown.
                return Error(ex);
            }
        }

        public override string ToString()
        {
            return Ok ? "Ok" : Message;
        }
    }
}
