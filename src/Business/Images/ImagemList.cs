/*
 * Holds image rows loaded by type or external ID, and imports an image folder. The import resizes
 * each file to fit a fixed box, centred on a background of the image's top-left pixel colour. Face
 * photos and product images are only handed to listeners of `OnImportFolderProgressImagem`; other
 * types are inserted as `Imagem` rows and announced through `OnImportFolderProgress`. Errors go to
 * `OnImportFolderError`, and all three events are static, so they are shared by every caller.
 */
using System;
using QuabeLor.Data.Sige3;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Business;
using System.DirectoryServices;
using System.Drawing;
using System.IO;

namespace QuabeLor.Business.Images
{
    public class ImagemList : tblImagem2List<Imagem>
    {
        /// <summary>
        /// Each pattern is searched separately by `GetFiles`, so the import order is all bmp files,
        /// then jpg, png and gif.
        /// </summary>
        public static readonly string[] FotoFilters = new string[] { "*.bmp", "*.jpg", "*.png", "*.gif" };

        public delegate void ImportFolderError(Exception ex);

        public delegate void ImportFolderProgress(ImageTipos Tipo, string Name, int Percentagem, long refImagem);
        /// <summary>
        /// Static events: each subscriber receives progress from every import until it
        /// unsubscribes.
        /// </summary>
        public static event ImportFolderProgress OnImportFolderProgress;

        public delegate void ImportFolderProgressUtilizadores(ImageTipos Tipo, string Name, int Percentagem, Bitmap bitmap);
        public static event ImportFolderProgressUtilizadores OnImportFolderProgressImagem;

        public static event ImportFolderError OnImportFolderError;

        public ImagemList(Sige3Database db) : base(db)
        {
        }

        protected override Imagem CreateItem(Sige3Database database)
        {
            return new Imagem(database);
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> res = new List<object>();
            for (int i = 0; i < this.Count; i++) res.Add(this[i]);

            return res;

        }

        public ImagemList Clone()
        {
            return (ImagemList)this.MemberwiseClone();
        }

        /// <summary>
        /// Uses the base list's `IndexOf`, not the ID-based `IndexOf` defined below.
        /// </summary>
        public bool Contains(Imagem item)
        {
            return base.IndexOf(item) != -1;
        }

        public void SelectByTipo(ImageTipos tipo)
        {
            base.SelectRowByTipo((int)tipo);
        }

        /// <summary>
        /// Linear scan that stops at the first match; returns -1 when no item has the ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int res = -1;
            for (int i = 0; i < this.Count && (res == -1); i++) if (this[i].ImagemID == ID) res = i;
            return res;
        }

        public int IndexOf(ImagemFoto item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.ImagemID);
        }

        /// <summary>
        /// Returns false when the folder does not exist, or when an insert returns 0, which stops
        /// the whole import. An exception on a single file is reported and the loop moves to the
        /// next file. Any other exception is reported and returns false.
        /// </summary>
        public static bool ImportFolder(ImageTipos Tipo, String Folder)
        {

            try
            {
                Size imgSize;
                // Face photos are fitted into 120×140 and every other type into 100×100.
                if (Tipo == ImageTipos.UtilizadorFotoRosto) imgSize = new Size(120, 140);
                else imgSize = new Size(100, 100);

                if (!Directory.Exists(Folder)) return false;
                string[] imgs = GetFiles(Folder, FotoFilters);
                for (int i = 0; i < imgs.Length; i++)
                {
                    try
                    {
                        // The `using` covers the following if/else, so the source bitmap is
                        // disposed only after it has been drawn into the resized copy.
                        using (Bitmap img = new Bitmap(imgs[i]))

                        if (Tipo == ImageTipos.UtilizadorFotoRosto || Tipo == ImageTipos.Produto)
                        {
                            //Utilizadores vão ser vistas pela thread principal
                            RaiseImportProgressImagem(Tipo, Path.GetFileNameWithoutExtension(imgs[i]), i, imgs.Length, DrawImage(img, imgSize));
                        }
                        else
                        {
                            // For other types the resized image is stored as a new row named after
                            // the file without its extension.
                            Imagem pBin = new Imagem(Sige3AppBase.Database);
                            pBin.Image = DrawImage(img, imgSize);
                            pBin.Nome = Path.GetFileNameWithoutExtension(imgs[i]);
                            pBin.Tipo = Tipo;
                            // A return of 0 from `Insert` is treated as failure: the error is
                            // raised and the import returns false, skipping the remaining files.
                            if (pBin.Insert() == 0)
                            {
                                RaiseImportError(new Exception(string.Format("{0} {1}", MioResources.ImpossivelInserirImagem_, pBin.Nome)));
                                return false;
                            }

                            RaiseImportProgress(Tipo, pBin.Nome, i, imgs.Length, pBin.ImagemID);
                        }
                    }
                    catch (Exception ex)
                    {
                        RaiseImportError(ex);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                RaiseImportError(ex);
                return false;
            }
        }

        /// <summary>
        /// Scales by the smaller of the width and height ratios to keep the aspect ratio, then
        /// centres the result. Example: 200×400 into 100×100 gives ratios 0.5 and 0.25, so scale
        /// 0.25 draws 50×100 at x=25, y=0.
        /// </summary>
        private static Bitmap DrawImage(Bitmap Src, Size s)
        {
            float Scale;
            float x, y;

            Bitmap Output = new Bitmap(s.Width, s.Height);
            // The margins left by the aspect-preserving fit are filled with the source's top-left
            // pixel colour.
            SetBackGroud(Output, Src.GetPixel(0, 0));
            float ScaleW = (float)s.Width / (float)Src.Width;
            float ScaleH = (float)s.Height / (float)Src.Height;
            Scale = Math.Min(ScaleW, ScaleH);
            x = (s.Width - Src.Width * Scale) / 2;
            y = (s.Height - Src.Height * Scale) / 2;
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Output);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(Src, new RectangleF(x, y, Src.Width * Scale, Src.Height * Scale),
                new RectangleF(0, 0, Src.Width, Src.Height), GraphicsUnit.Pixel);
            return Output;
        }

        private static void SetBackGroud(Bitmap Output, Color color)
        {
            Graphics g = Graphics.FromImage(Output);
            g.FillRectangle(new SolidBrush(color), 0, 0, Output.Width, Output.Height);
        }

        /// <summary>
        /// Concatenates the matches of each filter in turn; throws if the directory cannot be
        /// listed.
        /// </summary>
        public static string[] GetFiles(string Dir, string[] Filters)
        {
            List<string> res = new List<string>();

            for (int i = 0; i < Filters.Length; i++)
            {
                res.AddRange(Directory.GetFiles(Dir, Filters[i]));
            }

            return res.ToArray();
        }

        /// <summary>
        /// Percentage is current index over total. Example: index 2 of 4 gives 50; since the index
        /// is at most total − 1, it never reaches 100.
        /// </summary>
        private static void RaiseImportProgress(ImageTipos Tipo, string FileName, long Current, long Max, long RefImagem)
        {
            if (OnImportFolderProgress != null)
            {
                OnImportFolderProgress(Tipo, FileName, (int)(100.0 * ((double)Current / (double)Max)), RefImagem);
            }
        }

        private static void RaiseImportProgressImagem(ImageTipos Tipo, string FileName, long Current, long Max, Bitmap bitmap)
        {
            if (OnImportFolderProgressImagem != null)
            {
                OnImportFolderProgressImagem(Tipo, FileName, (int)(100.0 * ((double)Current / (double)Max)), bitmap);
            }
        }

        private static void RaiseImportProgressProduto(ImageTipos Tipo, string FileName, long Current, long Max, Bitmap bitmap)
        {
            if (OnImportFolderProgressImagem != null)
            {
                OnImportFolderProgressImagem(Tipo, FileName, (int)(100.0 * ((double)Current / (double)Max)), bitmap);
            }
        }

        private static void RaiseImportError(Exception ex)
        {
            if (OnImportFolderError != null)
            {
                OnImportFolderError(ex);
            }
        }

        public static ImagemList SelectByTipo(Sige3Database db, ImageTipos tipo)
        {
            ImagemList list = new ImagemList(db);
            list.SelectByTipo(tipo);
            return list;
        }

        public void SelectAll()
        {
            throw new Exception(MioResources.TheMethodOrOperationIsNotImplemented);
        }


        /// <summary>
        /// Same as the static `SelectByTipo` but always uses the application-wide database.
        /// </summary>
        public static ImagemList GetByTipo(ImageTipos p)
        {
            ImagemList res = new ImagemList(Sige3.Business.Sige3AppBase.Database);
            res.SelectByTipo(p);
            return res;
        }

        /// <summary>
        /// Returns the first row with this external ID, or null when none match.
        /// </summary>
        public static Imagem GetByExternalID(string externalID)
        {
            ImagemList list = new ImagemList(Sige3.Business.Sige3AppBase.Database);
            list.SelectByExternalID(externalID);
            return list.FirstOrDefault();
        }
    }
}
