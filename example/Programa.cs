// O início: faz o papel do host, que cria o docker com a sua Application e o mostra.
using System;
using System.Windows;

namespace GaltaLia.Exemplo
{
    public static class Programa
    {
        [STAThread]
        public static void Main()
        {
            var corelapp = new Corel.Interop.VGCore.Application();
            var janela = new Window();
            janela.Content = new DockerUI(corelapp);
            new System.Windows.Application().Run(janela);
        }
    }
}
