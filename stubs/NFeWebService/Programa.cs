// Starts the key service stand-in by itself: NFeWebService.exe <URL to listen at> <keys file>.
// The file holds one key a line, "CNPJ;número da nota;chave de acesso" (the CNPJ's digits), read
// once at start into the service's store. It runs until it is stopped.
using System;
using System.IO;
using System.Threading;

namespace NFeWebService
{
    internal static class Programa
    {
        private static void Main(string[] args)
        {
            var servico = new ServicoChaves(args[0]);
            foreach (string linha in File.ReadAllLines(args[1]))
            {
                string[] campos = linha.Split(';');
                servico.Adicionar(campos[0], campos[1], campos[2]);
            }
            Console.WriteLine("Servindo as chaves de " + args[1] + " em " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
