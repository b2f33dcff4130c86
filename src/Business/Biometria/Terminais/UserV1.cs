/*
 * Read-only holder that bundles a user header, template data, name and PIN, all fixed at
 * construction and exposed only through getters.
 */
using System;

namespace QuabeLor.Business.Biometria.Terminais
{
    public class UserV1
    {
        private BEntryStruct.BEUserHdr _usehdr;
        private BEntryStruct.ArrayTemplateData _totaltemplates;
        private String _nome;
        private String _pin;

        /// <summary>
        /// Keeps each argument as given without checks, so a null name or PIN is returned unchanged
        /// by its property.
        /// </summary>
        public UserV1(BEntryStruct.BEUserHdr usehdr, BEntryStruct.ArrayTemplateData  totaltemplates, String nome, String pin)
        {
            _usehdr = usehdr;
            _totaltemplates = totaltemplates;
            _nome = nome;
            _pin = pin;
        }

        public BEntryStruct.BEUserHdr User
        {
            get { return _usehdr; }
        }

        public BEntryStruct.ArrayTemplateData TotalTemplates
        {
            get { return _totaltemplates; }
        }

        public String Nome
        {
            get { return _nome; }
        }

        public String Pin
        {
            get { return _pin; }
        }


    }
}
