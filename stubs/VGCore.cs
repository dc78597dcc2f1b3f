// Stand-in for CorelDRAW's interop assembly Corel.Interop.VGCore: a plain host that lets the docker's code run.
// Where CorelDRAW is installed, its real interop assembly takes this one's place.
using System;
using System.Collections.Generic;
using System.IO;

namespace Corel.Interop.VGCore
{
    public enum cdrFilter
    {
        cdrAutoSense,
        cdrCDR
    }

    public enum cdrFileVersion
    {
        cdrVersion17
    }

    public enum cdrExportRange
    {
        cdrAllPages
    }

    public enum cdrPageOrientation
    {
        cdrPortrait,
        cdrLandscape
    }

    public enum cdrImageType
    {
        cdrRGBColorImage
    }

    public enum cdrAntiAliasingType
    {
        cdrSupersampling
    }

    public enum cdrUnit
    {
        cdrCentimeter,
        cdrMillimeter
    }

    public class StructSaveAsOptions
    {
        public bool EmbedVBAProject { get; set; }
        public bool EmbedICCProfile { get; set; }
        public cdrFilter Filter { get; set; }
        public bool IncludeCMXData { get; set; }
        public cdrFileVersion Version { get; set; }
        public cdrExportRange Range { get; set; }
    }

    public class StructCreateOptions
    {
        public cdrUnit Units { get; set; }
    }

    public class StructImportOptions
    {
    }

    public class Application
    {
        public cdrUnit Unit { get; set; }

        /// O documento ativo; null enquanto nenhum foi criado ou aberto.
        public Document ActiveDocument { get; private set; }

        public Page ActivePage
        {
            get { return Aberto().pagina; }
        }

        public Layer ActiveLayer
        {
            get { return Aberto().camada; }
        }

        public Shape ActiveSelection
        {
            get { return Aberto().selecao; }
        }

        public Document CreateDocument()
        {
            ActiveDocument = new Document(null);
            return ActiveDocument;
        }

        public Document OpenDocument(string FileName, int CodePage)
        {
            if (!File.Exists(FileName))
            {
                throw new FileNotFoundException("Arquivo não encontrado", FileName);
            }
            ActiveDocument = new Document(FileName);
            return ActiveDocument;
        }

        private Document Aberto()
        {
            if (ActiveDocument == null)
            {
                throw new InvalidOperationException("Nenhum documento aberto");
            }
            return ActiveDocument;
        }
    }

    public class Document
    {
        internal readonly Page pagina = new Page();
        internal readonly Layer camada;
        internal Shape selecao = new Shape(null, null);

        internal Document(string arquivo)
        {
            FullFileName = arquivo;
            camada = new Layer(this);
        }

        internal string FullFileName { get; private set; }
        internal StructSaveAsOptions SaveAsOptions { get; private set; }
        public cdrUnit Unit { get; set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();

        /// <summary>
        /// This stub only records the file name and the options and writes nothing to disk, unlike
        /// CorelDRAW, whose SaveAs writes the document to that file.
        /// </summary>
        public void SaveAs(string FileName, StructSaveAsOptions Options)
        {
            FullFileName = FileName;
            SaveAsOptions = Options;
        }
    }

    public class PrintSettings
    {
        /// Não há impressora no lugar do host: nada é mostrado e a resposta é "cancelado".
        public bool ShowDialog()
        {
            return false;
        }
    }

    public class Page
    {
        internal double SizeWidth { get; private set; }
        internal double SizeHeight { get; private set; }
        public cdrPageOrientation Orientation { get; set; }

        public void SetSize(double Width, double Height)
        {
            SizeWidth = Width;
            SizeHeight = Height;
        }
    }

    public class Layer
    {
        private readonly Document documento;
        internal readonly List<Shape> formas = new List<Shape>();

        internal Layer(Document documento)
        {
            this.documento = documento;
        }

        public Shape Import(string FileName, cdrFilter Filter, StructImportOptions Options)
        {
            if (!File.Exists(FileName))
            {
                throw new FileNotFoundException("Arquivo não encontrado", FileName);
            }
            var forma = new Shape(this, FileName);
            formas.Add(forma);
            documento.selecao = forma;
            return forma;
        }
    }

    /// Uma forma importada, ou a seleção vazia quando nada foi importado.
    public class Shape
    {
        private readonly Layer camada;

        internal Shape(Layer camada, string arquivo)
        {
            this.camada = camada;
            FileName = arquivo;
        }

        internal string FileName { get; }
        public bool Selected
        {
            get { return camada != null; }
        }
        internal double SizeWidth { get; private set; }
        internal double SizeHeight { get; private set; }
        internal cdrImageType? BitmapMode { get; private set; }
        internal int BitmapResolution { get; private set; }

        public void OrderToFront()
        {
            if (camada != null)
            {
                camada.formas.Remove(this);
                camada.formas.Add(this);
            }
        }

        public void SetSize(double Width, double Height)
        {
            SizeWidth = Width;
            SizeHeight = Height;
        }

        /// <summary>
        /// This stub returns the same shape and only records the mode and resolution, ignoring the
        /// other arguments and drawing no bitmap, unlike CorelDRAW, which renders the shape and
        /// returns a new bitmap shape.
        /// </summary>
        public Shape ConvertToBitmapEx(cdrImageType Mode, bool Dithered, bool Transparent, int Resolution,
            cdrAntiAliasingType AntiAliasing, bool UseColorProfile, bool AlwaysOverprintBlack, int OverprintBlackLimit)
        {
            BitmapMode = Mode;
            BitmapResolution = Resolution;
            return this;
        }
    }
}
