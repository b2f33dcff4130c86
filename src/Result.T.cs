using System;

namespace QuabeLor
{
    /// <summary>
    /// Result that carries a typed value; Dados is the same value seen as object.
    /// </summary>
    public class Result<T> : Result
    {
        public T Value { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public override object Dados
        {
            get { return Value; }
            set { Value = (T)value; }
        }

        public static Result<T> NewOk(T value)
        {
            return new Result<T> { Ok = true, Value = value };
        }

        public static new Result<T> Error(string message)
        {
            return new Result<T> { Ok = false, Message = message };
        }

        public static new Result<T> Error(Exception ex)
        {
            return new Result<T> { Ok = false, Message = ex == null ? "" : ex.Message, Exception = ex };
        }
    }
}
