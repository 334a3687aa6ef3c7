using System;

namespace Draberix.Security
{
    /// <summary>
    /// The cipher the NF-e key service expects for the company's CNPJ. Its algorithm is not
    /// known here, so it refuses rather than send text the service could not read.
    /// </summary>
    public static class Criptografy
    {
        public static string Crypto(string texto)
        {
            throw new NotSupportedException("A cifra do serviço de chaves de acesso da NF-e não está disponível.");
        }
    }
}
