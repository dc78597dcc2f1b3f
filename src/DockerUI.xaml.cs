/*
 * Implements a CorelDRAW docker panel with several jobs. It browses remote catalog pages in
 * embedded browsers, downloads the chosen artwork or font, and either imports it into the active
 * document or installs it. It also offers shortcuts for new, open, import, save, print, page and
 * selection sizes, units and bitmap conversion. On construction it derives a machine key from the
 * system volume serial (senha), looks that key up in a remote XML license list (libera), and picks
 * UI text from the current culture (idiomaxxx). The menu handlers record the catalog kind in
 * ult_passo; btn_Pegar_Estampa uses it to turn the page's src text into a file address, and the
 * progress handler uses it again to choose import or font install once the shared WebClient
 * reports 100%. The bloqueio flag links those two steps so each download is acted on at most once.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using Corel.Interop.VGCore;
using Shell32;
using System.IO;
using System.Windows;
using System.Drawing;

using mshtml;
using Microsoft.Win32;
using System.Net.Mail;
using System.Threading;
using System.Windows.Controls;


namespace GaltaLia
{
    /// <summary>
    /// Interaction logic for DockerUI.xaml
    /// </summary>
    public partial class DockerUI : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Win32 call used by senha only to read the serial number of the system volume; the name
        /// and file-system buffers are filled but never read.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
            string PathName,
            System.Text.StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            System.Text.StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        /// <summary>
        /// Host application passed in by the constructor; every document, page, layer and selection
        /// action goes through it.
        /// </summary>
        private Corel.Interop.VGCore.Application corelapp;

        /// <summary>
        /// Message-box title and message texts; only brasileiro assigns them, so they stay null
        /// until it runs.
        /// </summary>
        public string alerta;
        public string mensagem_font_nok;
        public string mensagem_font_ok;
        public string mensagem_bitmap;
        public string lic;

        /// <summary>
        /// Error texts for the size and page buttons, also assigned only by brasileiro.
        /// </summary>
        public string caneca;
        public string azulejo;
        public string camiseta;
        public string longdrink;
        public string folhaa4;
        public string folhaa3;
        public string vertical;
        public string horizontal;

        /// <summary>
        /// Single client shared by every download, so its progress handler is attached once per
        /// click after being detached first.
        /// </summary>
        WebClient wc = new WebClient();

        /// <summary>
        /// File name of the current download, used both as the temp file name and as the name
        /// checked in the Fonts folder.
        /// </summary>
        public string nome;
        public string fontex;
        /// <summary>
        /// Last catalog kind shown ("artes", "moldura" or "fontes"); it chooses which browser
        /// btn_Pegar_Estampa reads and what the progress handler does with the file. It is null
        /// until a catalog button is clicked.
        /// </summary>
        public string ult_passo;
        /// <summary>
        /// Set to "pegaimagem" when a download starts and to "não_pega" when it is handled, so
        /// repeated 100% progress reports do nothing.
        /// </summary>
        public string bloqueio;
        /// <summary>
        /// Download address built by btn_Pegar_Estampa from the page's src element.
        /// </summary>
        string variavel;
        /// <summary>
        /// The order matters: senha must fill x4 before libera compares license entries with it,
        /// and idiomaxxx assigns the message texts that later handlers show.
        /// </summary>
        public DockerUI(Corel.Interop.VGCore.Application app)
        {
            this.corelapp = app;
            InitializeComponent();
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            webbronser1.Visibility = Visibility.Hidden;
            senha();
            libera();
            idiomaxxx();
        }

        private void btn_artes_Click(object sender, RoutedEventArgs e)
        {
            // Several catalog buttons set "moldura" here, which makes the progress handler import
            // the file with a 2 s wait instead of 5 s.
            ult_passo = "artes";
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webronserx.Navigate(@"http://www.artpreview.example/up/geral.html");
        }

        private void btn_molduras_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = "moldura";
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webronserx.Navigate(@"http://www.artpreview.example/up/mol/Molduras.html");
        }

        private void btn_aces_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = "moldura";
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webronserx.Navigate(@"http://www.artpreview.example/up/ace/Acessorios.html");
        }

        /// <summary>
        /// Leaves ult_passo unchanged, so a later download is handled as whatever catalog was shown
        /// before.
        /// </summary>
        private void btn_text_Click(object sender, RoutedEventArgs e)
        {
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webronserx.Navigate(@"http://www.google.com");
        }

        private void btn_fonts_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = "fontes";
            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Visible;
            webbrowser_fonts.Navigate(@"http://www.artpreview.example/up/fon/generico.html");
        }

        private void btn_moldes_Click(object sender, RoutedEventArgs e)
        {
            ult_passo = "moldura";
            Grid_Estampas.Visibility = Visibility.Visible;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden;
            webronserx.Navigate(@"http://www.artpreview.example/up/cos/Costuras.html");
        }

        /// <summary>
        /// Hides all four grids and navigates nowhere.
        /// </summary>
        private void btn_web_Click(object sender, RoutedEventArgs e)
        {
            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden; ;
        }
        private void btn_licenca(object sender, RoutedEventArgs e)
        {
            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Visible;
            Grid_Config.Visibility = Visibility.Hidden;
            Grid_fontes.Visibility = Visibility.Hidden; ;
            webbronser1.Navigate(new Uri(@"http://www.licensing.example/pedido.aspx", UriKind.RelativeOrAbsolute));
        }
        private void btn_novo_Click(object sender, RoutedEventArgs e)
        {
            this.corelapp.CreateDocument();
        }

        private void btn_abrir_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Arquivos do CorelDraw (*.cdr)|*.cdr|Todos (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)

                this.corelapp.OpenDocument(openFileDialog.FileName, 1);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Images are imported with auto-detected format; if the import throws, for example
            // with no document open, the file is opened as its own document instead.
            openFileDialog.Filter = "Arquivos do CorelDraw (*.jpg)|*.jpg|Todos (*.*)|*.*|(*.png)|*.png";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    corelapp.ActiveLayer.Import(openFileDialog.FileName, cdrFilter.cdrAutoSense, null);
                    corelapp.ActiveSelection.OrderToFront();
                }
                catch
                {
                    corelapp.OpenDocument(openFileDialog.FileName, 1);
                }
            }
        }

        private void btn_salvaas_Click(object sender, RoutedEventArgs e)
        {
            if (corelapp.ActiveDocument == null)
            {
                MessageBox.Show("Antes de salvar você precisa de um documento em aberto", alerta);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Arquivos do CorelDraw (*.byh)|*.byh|Todos (*.*)|*.*";
            if (saveFileDialog.ShowDialog() == true)
            {
                // Saves all pages as a CDR version 17 file with no VBA project, ICC profile or CMX
                // data, under whatever extension the user picks.
                StructSaveAsOptions op = new StructSaveAsOptions();
                op.EmbedVBAProject = false;
                op.EmbedICCProfile = false;
                op.Filter = cdrFilter.cdrCDR;
                op.IncludeCMXData = false;
                op.Version = cdrFileVersion.cdrVersion17;
                op.Range = cdrExportRange.cdrAllPages;
                corelapp.ActiveDocument.SaveAs(saveFileDialog.FileName, op);
            }
        }

        private void btn_imprimir_Click(object sender, RoutedEventArgs e)
        {
            if (corelapp.ActiveDocument == null)
            {
                MessageBox.Show("Antes de imprimir você precisa de um documento em aberto", alerta);
                return;
            }
            this.corelapp.ActiveDocument.PrintSettings.ShowDialog();
        }

        /// <summary>
        /// Starts a download of the item shown in the catalog browser; the actual import or install
        /// happens later in wc_DownloadProgressChanged.
        /// </summary>
        private void btn_Pegar_Estampa_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string w = tb_status.Text;
                // Gate on the status box that libera fills from the remote license list; any other
                // value, including the empty one set when no entry matches, blocks the download.
                if (w != "Paga" && w != "Teste")
                {
                    MessageBox.Show(lic, alerta);
                    return;
                }
                bloqueio = "pegaimagem";
                if (ult_passo == "fontes")
                {
                    // The catalog page must contain an element with id "src" whose text is the
                    // preview address; a missing element throws and is reported by the catch
                    // below.
                    mshtml.HTMLDocument my = (mshtml.HTMLDocument)webbrowser_fonts.Document;
                    mshtml.IHTMLElement element = my.getElementById("src");
                    variavel = element.innerText.ToString();
                    // The preview address is rewritten into the file address: the host part is
                    // swapped, every "bx" is removed and "png" becomes "ttf" for fonts (or "cdr"
                    // below).
                    variavel = variavel.Replace("artpreview", "artfiles");
                    variavel = variavel.Replace("bx", "");
                    variavel = variavel.Replace("png", "ttf");
                    String[] subStrings = variavel.Split('/');
                    nome = subStrings[5];

                }
                else
                {
                    mshtml.HTMLDocument my = (mshtml.HTMLDocument)webronserx.Document;
                    mshtml.IHTMLElement element = my.getElementById("src");
                    variavel = element.innerText.ToString();
                    variavel = variavel.Replace("artpreview", "artfiles");
                    variavel = variavel.Replace("bx", "");
                    variavel = variavel.Replace("png", "cdr");
                    // Takes the last nine characters, so a name like ab123.cdr fits exactly; a
                    // longer name is cut, and a shorter one pulls in part of the path such as a
                    // '/', which NomeDeArquivoValido then rejects. Fewer than nine characters in
                    // total throws.
                    nome = variavel.Substring(variavel.Length - 9);
                }

                // Checked because nome is joined onto the temp folder path and later onto the
                // Fonts folder path.
                if (!NomeDeArquivoValido(nome))
                {
                    MessageBox.Show("Tive um problema com essa estampa por favor avisar a RalmeDex Erro 03", alerta);
                    return;
                }

                // Detach before attaching so that repeated clicks leave exactly one subscription
                // on the shared client.
                wc.DownloadProgressChanged -= wc_DownloadProgressChanged;
                wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                // If the shared client is still busy with an earlier download this call throws,
                // which lands in the catch below.
                wc.DownloadFileAsync(new Uri(variavel), @"C:\Windows\Temp\" + nome);
            }
            catch
            {
                MessageBox.Show("Tive um problema com essa estampa por favor avisar a RalmeDex Erro 03", alerta);
            }

        }
        /// <summary>
        /// True only for a non-empty name with no invalid file-name characters that is not made
        /// only of dots and spaces; for example "..." fails and "a.cdr" passes.
        /// </summary>
        private static bool NomeDeArquivoValido(string n)
        {
            return !string.IsNullOrEmpty(n)
                && n.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && n.Trim('.', ' ').Length > 0;
        }

        private void btn_voltar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts as a two-way back: from another grid it returns to the catalog, and from
                // the catalog it goes back in browser history; any exception from either is
                // swallowed.
                if (Grid_Estampas.Visibility == Visibility.Hidden)
                {
                    this.Grid_Estampas.Visibility = Visibility.Visible;
                    this.Grid_Licenca.Visibility = Visibility.Hidden;
                    this.Grid_Config.Visibility = Visibility.Hidden;
                    this.Grid_fontes.Visibility = Visibility.Hidden;
                }
                else
                {
                    webronserx.GoBack();
                }
            }
            catch
            {

            }

        }

        private void btn_Configurações_Click(object sender, RoutedEventArgs e)
        {
            Grid_Estampas.Visibility = Visibility.Hidden;
            Grid_Licenca.Visibility = Visibility.Hidden;
            Grid_Config.Visibility = Visibility.Visible;
            Grid_fontes.Visibility = Visibility.Hidden; ;
        }

        /// <summary>
        /// Drives the second half of a download: it mirrors the percentage in the progress bar and,
        /// on reaching 100, acts on the downloaded file once.
        /// </summary>
        void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            progressBar.Value = e.ProgressPercentage;

            if (progressBar.Value >= 100)
            {

                {
                    // The bar is reset before the work below, so the next download starts from
                    // zero.
                    progressBar.Value = 0;
                    if (bloqueio == "pegaimagem")
                    {
                        // Cleared before importing so that another 100% report for the same
                        // download finds the flag changed and skips all branches.
                        bloqueio = "não_pega";
                        if (ult_passo == "artes")
                        {
                            try
                            {
                                // These sleeps block the thread that raised the event for 5, 2 or
                                // 3 seconds before the file is used.
                                System.Threading.Thread.Sleep(5000);
                                // Imports the downloaded file as CDR onto the active layer and
                                // brings it to the front; with no open document the call throws
                                // and the message asks for one.
                                corelapp.ActiveLayer.Import(@"C:\Windows\Temp\" + nome, cdrFilter.cdrCDR, null);
                                corelapp.ActiveSelection.OrderToFront();
                            }
                            catch
                            {
                                MessageBox.Show("Antes de pegar a estampa você precisa de um documento em aberto", alerta);
                            }
                        }
                        if (ult_passo == "moldura")
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(2000);
                                corelapp.ActiveLayer.Import(@"C:\Windows\Temp\" + nome, cdrFilter.cdrCDR, null);
                                corelapp.ActiveSelection.OrderToFront();
                            }
                            catch
                            {
                                MessageBox.Show("Antes de pegar a estampa você precisa de um documento em aberto", alerta);
                            }
                        }
                        if (ult_passo == "fontes")
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(3000);
                                // An existing file of the same name in the Windows Fonts folder is
                                // treated as already installed, and nothing is copied.
                                if (File.Exists(@"C:\Windows\Fonts\" + nome))
                                {
                                    MessageBox.Show(mensagem_font_nok, alerta);
                                    return;
                                }
                                var shellApp = new Shell32.Shell();
                                // 0x14 is the shell's Fonts special folder; copying a font file
                                // into it through the shell installs the font.
                                Folder folder = shellApp.NameSpace(0x14);
                                folder.CopyHere(@"C:\Windows\Temp\" + nome);
                                MessageBox.Show(mensagem_font_ok, alerta);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, alerta);
                            }
                        }
                    }
                }
            }
        }

        private void btn_folhaA4_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Both values are millimetres divided by 25.4 (210 → 8.267717, 297 → 11.692913);
                // the page is resized in place, and a missing active page throws into the catch.
                corelapp.ActivePage.SetSize(8.267717, 11.692913);
            }
            catch
            {
                MessageBox.Show(folhaa4, alerta);
            }
        }
        private void btn_horizontal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActivePage.Orientation = cdrPageOrientation.cdrLandscape;
            }
            catch
            {
                MessageBox.Show(horizontal, alerta);
            }
        }

        private void btn_vertical_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                corelapp.ActivePage.Orientation = cdrPageOrientation.cdrPortrait;
            }
            catch
            {

                MessageBox.Show(vertical, alerta);
            }
        }

        private void btn_folhaA3_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Same conversion for the larger sheet: 297 → 11.692913 and 420 → 16.535433.
                corelapp.ActivePage.SetSize(11.692913, 16.535433);
            }
            catch
            {
                MessageBox.Show(folhaa3, alerta);
            }
        }

        private void btn_tam_caneca_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The size buttons resize the current selection, not the page; each pair is
                // millimetres divided by 25.4, for example 200 → 7.874016 and 90 → 3.543307.
                corelapp.ActiveSelection.SetSize(7.874016, 3.543307);
            }
            catch
            {

                MessageBox.Show(caneca, alerta);
            }
        }

        private void btn_tam_azulejo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 150 mm square (150 / 25.4 = 5.905512).
                corelapp.ActiveSelection.SetSize(5.905512, 5.905512);
            }
            catch
            {
                MessageBox.Show(camiseta, alerta);
            }
        }

        private void btn_azulejo20_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 200 mm square.
                corelapp.ActiveSelection.SetSize(7.874016, 7.874016);
            }
            catch
            {

                MessageBox.Show(azulejo, alerta);
            }
        }

        private void btn_tam_camiseta_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 190 × 280 mm (7.480315 × 11.023622).
                corelapp.ActiveSelection.SetSize(7.480315, 11.023622);
            }
            catch
            {
                MessageBox.Show(camiseta, alerta);
            }
        }


        private void btn_bitmap_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Converts only when something is selected; with nothing selected the button does
                // nothing and shows no message.
                if (corelapp.ActiveSelection.Selected)
                {
                    // Rasterises the selection as an RGB image at 300 dpi with supersampled
                    // anti-aliasing.
                    corelapp.ActiveSelection.ConvertToBitmapEx(cdrImageType.cdrRGBColorImage, false, true, 300, cdrAntiAliasingType.cdrSupersampling, true, false, 95);
                }
            }
            catch
            {
                MessageBox.Show(mensagem_bitmap, alerta);
            }
        }

        private void btn_long_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 65 × 90 mm (2.559055 × 3.543307).
                corelapp.ActiveSelection.SetSize(2.559055, 3.543307);
            }
            catch
            {
                MessageBox.Show(longdrink, alerta);
            }
        }

        private void btn_cm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sets both the application unit and the active document's unit; with no document
                // open, the second line throws after the first has already taken effect.
                this.corelapp.Unit = cdrUnit.cdrCentimeter;
                this.corelapp.ActiveDocument.Unit = cdrUnit.cdrCentimeter;
            }
            catch
            {
                MessageBox.Show(caneca, "centimetrer");
            }
        }

        private void btn_mm_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.corelapp.Unit = cdrUnit.cdrMillimeter;
                this.corelapp.ActiveDocument.Unit = cdrUnit.cdrMillimeter;
                StructCreateOptions op = new StructCreateOptions();
                op.Units = cdrUnit.cdrMillimeter;
            }
            catch
            {
                MessageBox.Show(caneca, "milimetrer");
            }
        }

        /// <summary>
        /// Picks the UI language by searching the current culture's native name for a fragment. The
        /// checks are separate ifs, so if more than one matched, the last one applied would win. If
        /// none matches, the labels and messages keep their designer values.
        /// </summary>
        private void idiomaxxx()
        {
            string s = System.Threading.Thread.CurrentThread.CurrentCulture.NativeName;



            if (s.Contains("por"))
            {
                brasileiro();
            }
            if (s.Contains("Deutsch"))
            {
                alemanha();
            }
            if (s.Contains("espa"))
            {
                espanhol();
            }
            if (s.Contains("English"))
            {
                americano();
            }

        }

        private void btn_brasi_Click(object sender, RoutedEventArgs e)
        {
            brasileiro();
        }

        private void btn_usa_Click(object sender, RoutedEventArgs e)
        {
            americano();
        }

        private void btn_espa_Click(object sender, RoutedEventArgs e)
        {
            espanhol();
        }

        private void btn_alema_Click(object sender, RoutedEventArgs e)
        {
            alemanha();
        }

        private void btn_power_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The only language routine that also assigns the message texts; the other three change
        /// labels alone, so after them the messages stay in Portuguese if this ran before, or null
        /// if it never ran.
        /// </summary>
        private void brasileiro()
        {
            lbl_Estampas.Content = " Estampas";
            lbl_molduras.Content = "Molduras";
            lbl_acessor.Content = "Acessórios";
            lbl_textos.Content = "Textos";
            lbl_fontes.Content = "Fontes";
            lbl_moldes.Content = "Moldes";
            lbl_licenças.Content = "Licença";

            lbl_abrir.Content = "Abrir";
            lbl_image.Content = "Image";
            lbl_saveas.Content = "Savar Como";
            lbl_imprimir.Content = "Imprimir";
            lbl_pegararte.Content = "Pegar Arte";
            lbl_voltar.Content = "Voltar";
            lbl_config.Content = "Configurar";

            alerta = "RalmeDex";
            mensagem_font_nok = "Essa fonte já está instalada no seu computador";
            mensagem_font_ok = "Fonte instalada com sucesso.";
            mensagem_bitmap = "Clique em uma imagem chapada tipo png ou jpg para converter em bitmap";
            lic = "Você precisa de uma Licença de Teste, entre em contato com pelo whats +55 (00) 90000-0000.";

            caneca = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            azulejo = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            camiseta = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";
            longdrink = "Você precisa estar com um documento aberto para definir o tamanho de Caneca";

            // These assignments replace the ones just above, so only these texts and the second
            // mensagem_bitmap take effect.
            caneca = "Clique no botão Novo antes de usar essa função";
            azulejo = "Clique no botão Novo antes de usar essa função";
            camiseta = "Clique no botão Novo antes de usar essa função";
            longdrink = "Clique no botão Novo antes de usar essa função";
            folhaa4 = "Clique no botão Novo antes de usar essa função";
            folhaa3 = "Clique no botão Novo antes de usar essa função";
            vertical = "Clique no botão Novo antes de usar essa função";
            horizontal = "Clique no botão Novo antes de usar essa função";



            mensagem_bitmap = "Para converter em bitmap a imagem ou a foto deve estar selecionada";

        }

        private void americano()
        {
            lbl_Estampas.Content = " Prints";
            lbl_molduras.Content = "Frames";
            lbl_acessor.Content = "Accessories";
            lbl_textos.Content = "Texts";
            lbl_fontes.Content = "Sources";
            lbl_moldes.Content = "Molds";
            lbl_licenças.Content = "Key";

            lbl_abrir.Content = "Open";
            lbl_image.Content = "";
            lbl_saveas.Content = "Save as";
            lbl_imprimir.Content = "Print out";
            lbl_pegararte.Content = "Download Art";
            lbl_voltar.Content = "Back";
            lbl_config.Content = "Setup";
        }
        private void espanhol()
        {
            lbl_Estampas.Content = " impresiones";
            lbl_molduras.Content = "marcos";
            lbl_acessor.Content = "accesorios";
            lbl_textos.Content = "textos";
            lbl_fontes.Content = "fuentes";
            lbl_moldes.Content = "moldes";
            lbl_licenças.Content = "licencia";
            lbl_abrir.Content = "abierto";
            lbl_image.Content = "";
            lbl_saveas.Content = "Guardar como";
            lbl_imprimir.Content = "impresión";
            lbl_pegararte.Content = "Descargar Arte";
            lbl_voltar.Content = "regreso";
            lbl_config.Content = "configurar";
        }

        private void alemanha()
        {
            lbl_Estampas.Content = " Drucke";
            lbl_molduras.Content = "Frames";
            lbl_acessor.Content = "Zuhause";
            lbl_textos.Content = "Texte";
            lbl_fontes.Content = "Quellen";
            lbl_moldes.Content = "Formen";
            lbl_licenças.Content = "Herunterladen";
            lbl_abrir.Content = "Öffnen";
            lbl_image.Content = "";
            lbl_saveas.Content = "Speichern unter";
            lbl_imprimir.Content = "zu drucken";
            lbl_pegararte.Content = "Art herunterladen";
            lbl_voltar.Content = "zurückkehren";
            lbl_config.Content = "Einrichten";
        }

        private void UserControl_Initialized(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes the machine key and queries the license list again, refreshing the status box
        /// that btn_Pegar_Estampa checks.
        /// </summary>
        private void bv_verifica_Click(object sender, RoutedEventArgs e)
        {
            senha();
            libera();
        }

        private void btn_recuperar_Click(object sender, RoutedEventArgs e)
        {
            // Called first so x4, the key sent in the message body, is current.
            senha();
            SmtpClient smt = new SmtpClient();
            smt.Host = "smtp.gmail.com";
            smt.EnableSsl = true;
            smt.Port = 587;
            smt.Credentials = new NetworkCredential("sender@mail.example", "<SMTP_PASSWORD>");

            MailMessage email = new MailMessage();
            email.Sender = new MailAddress("sender@mail.example", "ENVIADOR");
            email.From = new MailAddress("sender@mail.example", "Simulador de Muckup");
            email.To.Add(new MailAddress("contato@mail.example", "Trocar Serial"));
            email.Subject = "Contato"; //o assunto
            // The body is HTML that joins the three text boxes and the machine key as they are,
            // without encoding.
            email.Body = " Mensagem do site:" + "<br/> Nome:  " + tb_nome3.Text + "<br/> Email : " + tb_email3.Text + " <br/> Mensagem : " + tb_whats3.Text + " <br/> licença : " + x4;
            email.IsBodyHtml = true; //caso queira enviar o e-mail com corpo e html
            email.Priority = MailPriority.High; //a prioridade da sua mensagem
            //enfim enviar o e-mail

            try
            {
                // Sends synchronously on the UI thread; any failure shows the fallback message and
                // opens the license request page in the embedded browser.
                smt.Send(email);
                MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whatsapp (00) 9-90000 - 0000 informe o seu nome para liberar a licença", "Mockup UP");
            }
            catch (Exception ex)
            {

                MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whatsapp (00) 9-90000 - 0000 informe o seu nome para liberar a licença", "Mockup UP");
                webbronser1.Navigate(new Uri(@"http://www.licensing.example/pedido.aspx", UriKind.RelativeOrAbsolute));
            }
            finally
            {
                // Runs on both success and failure, so the message and client are released either
                // way.
                email.Dispose();
                smt.Dispose();
                email = null; //limpa o objeto
            }


        }

        /// <summary>
        /// Fills the license request page loaded in webbronser1 by element id and submits it. It
        /// requires name, WhatsApp and e-mail to be non-empty, checked in that order, so the first
        /// empty one is the one reported.
        /// </summary>
        private void btn_salvar_Click(object sender, RoutedEventArgs e)
        {

            // If the browser has no document this is null, and the first getElementById inside the
            // try throws into its catch.
            IHTMLDocument3 objdoc = (IHTMLDocument3)this.webbronser1.Document;


            if (tb_nome2.Text != "")
            {
                if (tb_whats2.Text != "")
                {
                    if (tb_email2.Text != "")
                    {

                        try
                        {

                            objdoc.getElementById("ctl00_MainContent_TextBox_nome").setAttribute("value", tb_nome2.Text, 1);

                            objdoc.getElementById("ctl00_MainContent_TextBox_email").setAttribute("value", tb_email2.Text, 1);

                            objdoc.getElementById("ctl00_MainContent_TextBox_telefone_fixo").setAttribute("value", tb_whats2.Text, 1);

                            // The machine key from senha goes into the license field, so the
                            // server entry can later be matched by libera.
                            objdoc.getElementById("ctl00_MainContent_TextBox_licenca").setAttribute("value", x4, 1);



                            objdoc.getElementById("ctl00_MainContent_ImageButton_salvar").click();
                            // Shown as soon as click() returns; it does not wait for any reply
                            // from the page.
                            MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whats app +55 (00) 9-0000-0000 informe o seu nome para liberar a licença", "Mockup UP");

                        }
                        catch
                        {
                            MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whats app +55 (00) 9-0000-0000 informe o seu nome para liberar a licença", "Mockup UP");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Digite o seu e-mail.", "Mockup UP");
                    }
                }

                else
                {
                    MessageBox.Show("Digite o seu WhatsApp.", "Mockup UP");
                }
            }
            else
            {
                MessageBox.Show("Digite o seu Nome.", "Mockup UP");
            }


        }

        /// Pega o numero de serie do pc
        private void senha()
        {
            // The drive string always comes out as "C:\\": its first letter plus ":\\".
            string s1 = "C:\\";
            string drive;
            drive = s1.Substring(0, 1);
            drive = drive + ":\\";

            UInt32 id_prefixo = 0;
            UInt32 MaximumComponentLength = 0;
            var VolumeName = new StringBuilder(256);
            UInt32 FileSystemFlags = 0;
            var FileSystemName = new StringBuilder(256);
       
            var sucesso = GetVolumeInformation(drive, VolumeName, (UInt32)VolumeName.Capacity, ref id_prefixo, ref MaximumComponentLength, ref FileSystemFlags, FileSystemName, (UInt32)FileSystemName.Capacity);
            // On failure it only waits 3 s and goes on with the serial still 0.
            if (sucesso == 0)
                Thread.Sleep(3000);


            // x2 starts at 0, so the loop body always runs at least once; it ends on its first
            // pass when the serial times 5.254 is at least 5, and never ends while the serial is
            // 0.
            while (x2 < 5)
            {
                x2 = id_prefixo * 5.254;
            }
            
            // Example: a serial of 3 gives 15.762, then "15.762ATD" (or "15,762ATD" under a comma
            // culture), and the removals below give "15762ATD" in both cases.
            x4 = x2 + "ATD";

            x4 = x4.Replace(",", "");
            x4 = x4.Replace(".", "");
            x4 = x4.Replace("-", "");  

        }

        /// <summary>
        /// Serial times 5.254, the number the key is built from.
        /// </summary>
        private double x2 = 0;
        /// <summary>
        /// Machine key built by senha and compared by libera with each entry's Licenca attribute.
        /// </summary>
        private String x4;
        /// <summary>
        /// Holds the Status of the matching license entry.
        /// </summary>
        private string senha3;
        /// verifica se a licença é valida ou não a tempo

        

        private void libera()
        {
            try
            {
                System.Xml.Linq.XElement xml = System.Xml.Linq.XElement.Load("http://www.licensing.example/licenca.xml");

                foreach (System.Xml.Linq.XElement elem in xml.Elements())
                {
                    string __Nome = elem.Attribute("Nome").Value;
                    string __Telefone = elem.Attribute("Celular").Value;
                    string __Email = elem.Attribute("Email").Value;
                    string __Data_Atual = elem.Attribute("Data_Atual").Value;
                    string __Status = elem.Attribute("Status").Value;
                    string __Licenca = elem.Attribute("Licenca").Value;

                    // On the first match the boxes are filled and the loop stops; each
                    // non-matching entry before it clears them, so with no match they end empty
                    // and btn_Pegar_Estampa refuses downloads.
                    if (__Licenca == x4)
                    {
                        tb_nome.Text = __Nome;
                        tb_email.Text = __Email;
                        tb_whats.Text = __Telefone;
                        tb_data.Text = __Data_Atual;
                        tb_status.Text = __Status;
                        senha3 = __Status;
                        break;
                    }
                    else
                    {
                        tb_nome.Text = "";
                        tb_email.Text = "";
                        tb_whats.Text = "";
                        tb_data.Text = "";
                        tb_status.Text = "";
                    }
                }
            }
            catch
            {
                // Any failure ends up here, whether from the network, malformed XML or a missing
                // attribute, and boxes filled by an earlier call are left unchanged.
                MessageBox.Show("Verifique a sua conexão com a internet, para usar as estampas", "RalmeDex");
            }
        }
    }
}
