// Stand-in for Windows' shell interop assembly Shell32, so that the docker builds without Windows.
// On Windows the real Shell32 interop assembly takes this one's place.
using System;
using System.IO;

namespace Shell32
{
    public class Shell
    {
        /// A pasta especial desse número (0x14 é a das fontes); Environment.SpecialFolder usa os mesmos números.
        public Folder NameSpace(object vDir)
        {
            return new Folder(Environment.GetFolderPath((Environment.SpecialFolder)Convert.ToInt32(vDir)));
        }
    }

    public class Folder
    {
        private readonly string caminho;

        internal Folder(string caminho)
        {
            this.caminho = caminho;
        }

        /// Copia o arquivo para esta pasta, a menos que já esteja lá.
        public void CopyHere(object vItem)
        {
            string origem = Convert.ToString(vItem);
            string destino = Path.Combine(caminho, Path.GetFileName(origem));
            if (!File.Exists(destino))
            {
                File.Copy(origem, destino);
            }
        }
    }
}
