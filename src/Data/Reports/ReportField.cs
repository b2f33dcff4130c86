using System;

namespace QuabeLor.Data.Reports
{
    /// <summary>
    /// One column of a report query's result: its name and .NET type.
    /// </summary>
    public class ReportField
    {
        public ReportField(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; private set; }

        public Type Type { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
