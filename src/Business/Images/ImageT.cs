/*
 * Stores pictures as JPEG bytes and exposes them as GDI+ bitmaps. Imagem keeps its scalar fields
 * itself but delegates all storage to a lazily created ImagemFoto that holds the bytes. Every
 * Imagem Insert, InsertTemp, Update and Delete copies the fields into that ImagemFoto, runs the
 * operation there, then copies the fields back. ImportFormFile loads a picture file, fits it
 * centred into a fixed box whose empty bands take the colour of the top-left pixel, and inserts
 * it. ImagemFotoList adds lookup by ImagemID and typed wrappers over the base row selects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Images
{
    public class Imagem : tblImagem2
    {
        /// <summary>
        /// Cache for the ImagemFoto that GetFoto loads on first use. It is the object that is
        /// actually persisted, and it holds the picture bytes.
        /// </summary>
        ImagemFoto _foto;
        /// <summary>
        /// Holds the bitmap most recently decoded by GetImagem.
        /// </summary>
        Bitmap bmp;

        /// <summary>
        /// Tipo starts as Unknow. Once FillFoto copies it across, ImagemFoto.CanUpdate reports
        /// TipoNull for it until a real type is set.
        /// </summary>
        public Imagem(Sige3Database db)
            : base(db)
        {
            deleted = 0;
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Tipo = QuabeLor.Types.Enums2.ImageTipos.Unknow;
        }

        /// <summary>
        /// Returns the id from Insert. The box is 120x140 for Utilizador pictures and 100x100 for
        /// every other type. The picture passes through DrawImage twice. The second pass redraws a
        /// bitmap that already has the box size, so k is 1 there and the result is a same-size
        /// copy.
        /// </summary>
        public static long ImportFormFile(string file, QuabeLor.Types.Enums2.ImageTipos Tipo)
        {
            Bitmap bmpstart = new Bitmap(file);
            Size siz;
            if (Tipo == QuabeLor.Types.Enums2.ImageTipos.Utilizador)
                siz = new Size(120, 140);
            else
                siz = new Size(100, 100);
            // The bitmap loaded from the file is disposed once scaled, which releases the lock
            // GDI+ holds on the file.
            Bitmap source = bmpstart;
            bmpstart = DrawImage(source, siz);
            source.Dispose();
            Imagem img = new Imagem(Sige3AppBase.Database);
            // The Image setter encodes the bitmap as JPEG into Foto.Foto, so it must run before
            // Insert.
            img.Image = DrawImage(bmpstart, siz);
            bmpstart.Dispose();
            img.Nome = Path.GetFileNameWithoutExtension(file);
            img.Tipo = Tipo;
            return img.Insert();
        }

        /// <summary>
        /// An ID of 0 marks a row not yet stored. An existing row returns its own ID whatever
        /// Update reports.
        /// </summary>
        public long UpdateOrInsert()
        {
            if (ID == 0)
                return Insert();
            else
            {
                Update();
                return ID;
            }
        }

        /// <summary>
        /// Scales Src uniformly to fit inside s, centres it, and fills the uncovered bands.
        /// Example: a 400x200 source into 100x100 gives ratios 0.25 and 0.5, so k is 0.25. It is
        /// drawn 100x50 at offset (0,25).
        /// </summary>
        static Bitmap DrawImage(Bitmap Src, Size s)
        {
            float k = 0;
            float nPercentW, nPercentH;
            Bitmap Output = new Bitmap(s.Width, s.Height);

            // The bands take the colour of the source's top-left pixel, so they match an edge
            // background.
            SetBackGroud(Output, Src.GetPixel(0, 0));

            nPercentW = ((float)s.Width / (float)Src.Width); //percentagem em W
            nPercentH = ((float)s.Height / (float)Src.Height); //percentagem em H
            // Taking the smaller ratio keeps both scaled sides within the box.
            k = Math.Min(nPercentW, nPercentH);

            // centrar na imagem
            nPercentW = ((float)(s.Width - (Src.Width * k)) / 2);
            nPercentH = ((float)(s.Height - (Src.Height * k)) / 2);


            //desenhar imagem
            Graphics g = Graphics.FromImage(Output);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(Src, new RectangleF(nPercentW, nPercentH, (Src.Width * k), (Src.Height * k)), new RectangleF(0, 0, Src.Width, Src.Height), GraphicsUnit.Pixel);

            return Output;
        }

        /// <summary>
        /// Paints the whole bitmap in one colour before the picture is drawn over it.
        /// </summary>
        static void SetBackGroud(Bitmap Output, Color color)
        {
            Graphics s = Graphics.FromImage(Output);

            s.FillRectangle(new SolidBrush(color), 0, 0, Output.Width, Output.Height);

        }


        public ImagemFoto Foto
        {
            get { return GetFoto(); }
            set { _foto = value; }
        }
        /// <summary>
        /// The first access selects the row for the current ImagemID. Later accesses reuse the
        /// cached object, even if ImagemID has changed since.
        /// </summary>
        ImagemFoto GetFoto()
        {
            if (_foto != null)
                return _foto;
            _foto = new ImagemFoto(Database);
            _foto.Select(ImagemID);
            return _foto;
        }

        public Bitmap Image
        {
            get { return GetImagem(); }
            set { SetImagem(value); }
        }
        /// <summary>
        /// Returns null when there are no bytes or the array is empty. Otherwise each call decodes
        /// a new Bitmap. The MemoryStream is left open because a GDI+ Bitmap built from a stream
        /// needs that stream for its lifetime.
        /// </summary>
        public Bitmap GetImagem()
        {

            if (Foto.Foto == null)
                return null;
            MemoryStream ms = new MemoryStream(Foto.Foto);
            if (ms.Length == 0) return null;
            bmp = new Bitmap(ms);
            return bmp;
        }
        /// <summary>
        /// The bitmap is re-encoded as lossy JPEG. Any exception while encoding, or a null value,
        /// leaves Foto.Foto null instead of the old bytes.
        /// </summary>
        public void SetImagem(Bitmap value)
        {
            if (value != null)
            {
                try
                {
                    Bitmap bmp = (Bitmap)value;
                    MemoryStream ms = new MemoryStream();
                    bmp.Save(ms, ImageFormat.Jpeg);
                    Foto.Foto = ms.ToArray();
                    ms.Close();
                }
                catch
                {
                    Foto.Foto = null; ;
                }
            }
            else
                Foto.Foto = null; ;
        }

        /// <summary>
        /// Hides the stored int behind the enum. TipoAsInt below gives the raw value.
        /// </summary>
        public new QuabeLor.Types.Enums2.ImageTipos Tipo
        {
            get
            {
                return (QuabeLor.Types.Enums2.ImageTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }
        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        /// <summary>
        /// This is a shallow copy, so the clone shares the cached ImagemFoto and bitmap with the
        /// original.
        /// </summary>
        public Imagem Clone()
        {
            return (Imagem)MemberwiseClone();
        }
        /// <summary>
        /// Two images are equal when their ImagemID matches, whatever their other fields hold.
        /// </summary>
        public bool Equals(Imagem obj)
        {
            if (obj == null)
                return false;
            return obj.ImagemID == ImagemID;
        }

        /// <summary>
        /// Pulls values back after a storage operation, so changes made by it, such as a new
        /// ImagemID, reach this object.
        /// </summary>
        void FillThis()
        {
            ImagemID = Foto.ImagemID;
            deleted = (int)Foto.deleted;
            UPD = Foto.UPD;
            USR = Foto.USR;
            PC = Foto.PC;
            Nome = Foto.Nome;
            Tipo = Foto.Tipo;
        }
        /// <summary>
        /// Pushes the current values into Foto just before each storage operation.
        /// </summary>
        void FillFoto()
        {
            Foto.ImagemID = ImagemID;
            Foto.deleted = (Deleteds)deleted;
            Foto.UPD = UPD;
            Foto.USR = USR;
            Foto.PC = PC;
            Foto.Nome = Nome;
            Foto.Tipo = Tipo;
        }
        /// <summary>
        /// Rejects IDs of zero or below without touching the database. FillThis runs even when the
        /// select fails.
        /// </summary>
        public bool Select(long ID)
        {
            if (ID <= 0)
                return false;
            bool ret = Foto.Select(ID);
            FillThis();
            return ret;
        }
        public long Insert()
        {
            FillFoto();
            long id = Foto.Insert();
            FillThis();
            return id;
        }
        public long InsertTemp()
        {
            FillFoto();
            long id = Foto.InsertTemp();
            FillThis();
            return id;
        }
        public bool Update()
        {
            FillFoto();
            bool ret = Foto.Update();
            FillThis();
            return ret;
        }
        public bool Delete()
        {
            FillFoto();
            bool ret = Foto.Delete();
            FillThis();
            return ret;
        }

        /// <summary>
        /// Returns null instead of an empty object when no row is found.
        /// </summary>
        public static Imagem Select(Sige3Database db, long ID)
        {
            var utd = new Imagem(db);
            if (!utd.Select(ID))
                return null;
            return utd;
        }

        public string DisplayName
        {
            get { return Nome; }
        }

        /// <summary>
        /// ID is the same value as ImagemID. UpdateOrInsert uses it to tell new rows from stored
        /// ones.
        /// </summary>
        public long ID
        {
            get
            {
                return base.ImagemID;
            }
            set
            {
                base.ImagemID = value;
            }
        }


        //açucar

        public static Imagem GetByExternalID(string externalID)
        {
            return ImagemList.GetByExternalID(externalID);
        }

    }

    public class ImagemFoto : tblImagem
    {
        /// <summary>
        /// Holds the bitmap most recently decoded or assigned.
        /// </summary>
        Bitmap _bmp;

        public Errors Error;

        public ImagemFoto(Sige3Database db)
            : base(db)
        {
            deleted = Deleteds.NotDeleted;            
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            Nome = "";
            Tipo = QuabeLor.Types.Enums2.ImageTipos.Unknow;
            // An empty array makes GetImagem return null for a new record instead of failing to
            // decode.
            Foto = new byte[0];
        }


        public Bitmap Image
        {
            get { return GetImagem(); }
            set { SetImagem(value); }
        }
        /// <summary>
        /// Works like Imagem.GetImagem, and the stream stays open for the same reason.
        /// </summary>
        public Bitmap GetImagem()
        {

            if (Foto == null)
                return null;
            MemoryStream ms = new MemoryStream(Foto);
            if (ms.Length == 0) return null;
            _bmp = new Bitmap(ms);
            return _bmp;
        }
        /// <summary>
        /// Unlike Imagem.SetImagem, encoding errors here are not caught and reach the caller.
        /// </summary>
        public void SetImagem(Bitmap value)
        {
            if (value != null)
            {
                _bmp = value;
                MemoryStream ms = new MemoryStream();
                _bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                Foto = new byte[ms.Length];
                Foto = ms.ToArray();
            }
            else
                Foto = null;
        }

        public override byte[] Foto
        {
            get
            {
                return base.Foto;
            }
            set
            {
                base.Foto = value;
            }
        }

        public new QuabeLor.Types.Enums2.ImageTipos Tipo
        {
            get
            {
                return (QuabeLor.Types.Enums2.ImageTipos)base.Tipo;
            }
            set
            {
                base.Tipo = (int)value;
            }
        }

        public int TipoAsInt
        {
            get
            {
                return base.Tipo;
            }
            set
            {
                base.Tipo = value;
            }
        }

        public ImagemFoto Clone()
        {
            return (ImagemFoto)MemberwiseClone();
        }

        public enum Errors
        {
            none,
            TipoNull
        }
        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }
        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.TipoNull:
                    return MioResources.Tem_de_escolher_um_tipo;
                default:
                    break;
            }
            return "";
        }
        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Error is reset first. An Unknow type then gives TipoNull and a false result.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;
            if (NoError)
                if (Tipo == QuabeLor.Types.Enums2.ImageTipos.Unknow)
                    Error = Errors.TipoNull;
            return NoError;
        }
        /// <summary>
        /// Nothing blocks deletion, so this always returns true.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns null when the row is missing, and also when the row exists but holds no picture
        /// bytes.
        /// </summary>
        public static Bitmap GetImage(Sige3Database db, long ID)
        {
            ImagemFoto img = new ImagemFoto(db);
            if (!img.Select(ID))
                return null;
            return img.Image;
        }
        public static ImagemFoto GetByID(Sige3Database db, long ID)
        {
            ImagemFoto img = new ImagemFoto(db);
            if (!img.Select(ID))
                return null;
            return img;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ImagemFotoList(Database);
        }

        public override string DisplayName
        {
            get { return Nome; }
        }


    }

    public class ImagemFotoList : tblImagemList<ImagemFoto>
    {
        public ImagemFotoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ImagemFoto CreateItem(Sige3Database database)
        {
            return new ImagemFoto(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }
        /// <summary>
        /// Copies the items into a list of object in index order.
        /// </summary>
        List<object> GetAsGeneric()
        {
            List<object> retobj = new List<object>();
            for (int c = 0; c < Count; c++)
                retobj.Add(this[c]);
            return retobj;
        }

        /// <summary>
        /// This is a shallow copy.
        /// </summary>
        public ImagemFotoList Clone()
        {
            return (ImagemFotoList)MemberwiseClone();
        }
        public bool Contains(ImagemFoto item)
        {
            return IndexOf(item) != -1;
        }
        public void SelectByTipo(QuabeLor.Types.Enums2.ImageTipos tipo)
        {
            SelectRowByTipo((int)tipo);
        }
        public void SelectByUtilizadoresTipo(QuabeLor.Types.Enums2.ImageTipos tipo, int pagenumber)
        {
            SelectRowByUtilizadoresTipo((int)tipo, pagenumber);
        }
        public void SelectUpdatesByTipo(QuabeLor.Types.Enums2.ImageTipos tipo, DateTime LastUpdate)
        {
            SelectRowUpdatesByTipo((int)tipo, LastUpdate);
        }

        /// <summary>
        /// A linear scan that stops at the first item with the ID. Returns -1 when none matches.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int retindex = -1;
            for (int c = 0; c < Count && retindex == -1; c++)
                if (this[c].ImagemID == ID)
                    retindex = c;
            return retindex;
        }
        /// <summary>
        /// Items match by ImagemID rather than by reference, so Contains is true for a different
        /// instance that has the same ID.
        /// </summary>
        public int IndexOf(ImagemFoto item)
        {
            if (item == null)
                return -1;
            return IndexOfID(item.ImagemID);
        }
    }
}
