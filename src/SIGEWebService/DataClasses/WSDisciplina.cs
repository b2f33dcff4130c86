/*
 * Exposes a Disciplina to the web service on top of UpdatableEntity, passing through its name,
 * abbreviation, and back and text colours. Implicit operators convert between the two types and
 * map null to null.
 */
using QuabeLor.Business.Disciplinas;
using QuabeLor.Sige3.Business;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SIGEWebService.DataClasses
{
    public class WSDisciplina : UpdatableEntity<Disciplina>, QuabeLor.IExternalEntity
    {
        public WSDisciplina() : base()
        {
            // The default constructor gives a new Disciplina on the shared application database,
            // so properties can be set before Insert.
            Entity = new Disciplina(Sige3AppBase.Database);
        }
        public WSDisciplina(Disciplina iten) : base(iten) { }

        public static List<WSDisciplina> Convert(List<Disciplina> lista)
        {
            return Convert<WSDisciplina>(lista);
        }
        public static implicit operator WSDisciplina(Disciplina item)
        {
            if (item == null) return null;
            return new WSDisciplina(item);
        }
        public static implicit operator Disciplina(WSDisciplina item)
        {
            if (item == null) return null;
            return item.Entity;
        }

        public static WSDisciplina GetByID(long ID)
        {
            // The outcome of Select is ignored, so an unknown ID still yields a wrapper.
            WSDisciplina t = new WSDisciplina();
            t.Select(ID);
            return t;
        }

        public static List<WSDisciplina> GetAll()
        {
            // Wraps every row from DisciplinaList.SelectAll.
            return Convert(DisciplinaList.SelectAll(Sige3AppBase.Database));
        }

        public string Nome
        {
            get { return Entity.Nome; }
            set { Entity.Nome = value; }
        }

        public string Sigla
        {
            get { return Entity.Sigla; }
            set { Entity.Sigla = value; }
        }

        public Color ColorBack
        {
            // Colours are System.Drawing.Color values read and written straight on the entity.
            get { return Entity.ColorBack; }
            set { Entity.ColorBack = value; }
        }

        public Color ColorText
        {
            get { return Entity.ColorText; }
            set { Entity.ColorText = value; }
        }
    }
}
