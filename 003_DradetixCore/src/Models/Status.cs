/*
 * Integer status codes as plain int constants, so they compare directly with raw numbers without
 * casts. Values run from 1 to 24, but 16 and 19 are unused. A loop over 1 to 24 therefore meets
 * two numbers with no name.
 */
namespace Dradetix.Core.Models
{
    /// <summary>
    /// Order Status cost
    /// </summary>
    public static class Status
    {
        public const int Richiesto = 1;
        public const int Inviato = 2;
        public const int Confermato = 3;
        public const int Fatturato = 4;
        public const int Annullato = 5;
        public const int InCorso = 6;
        public const int Svolto = 7;
        public const int FatturaFEE = 8;
        public const int Assegnato = 9;
        public const int Rifiutato = 10;
        public const int OrdineAnnullato = 11;
        public const int InterventoAnnullato = 12;
        public const int InLavorazione = 13;
        public const int IncassatoEFatturato = 14;
        public const int Sopralluogo = 15;
        public const int Ricevuto = 17;
        public const int ConfermatoConRichiestaCambioData = 18;
        public const int NonIncassato = 20;
        public const int IncassatoDaFatturare = 21;
        public const int FatturatoNonIncassato = 22;
        public const int Incassato = 23;
        public const int Archiviato = 24;
    }
}
