using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury
{
    public struct Udalost
    {
        /// <summary>
        /// ID karty signalizované události. Pokud je 0 nebo fffff (5 bytů)
        /// není tato karta v systému.
        /// </summary>
        public IDKarty IDKarty;
        /// <summary>
        /// Čas signalizace události.
        /// </summary>
        public string CasUdalosti;
        /// <summary>
        /// Typ události.
        /// </summary>
        public TypUdalosti TypUdalosti;
        
        /// <summary>
        /// Směr pohybu osoby určené z typu události (příchod/odchod).
        /// </summary>
        public Smer Smer;
        

        /// <summary>
        /// Vrací zformátovaný čas, typ události a ID karty.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The card id is formatted through IDKarty.ToString.
            return CasUdalosti.ToString() + " " + TypUdalosti.ToString() + " " + IDKarty;
        }

        /// <summary>
        /// Naparsuje událost z pole bytů na zadané pozici.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cursor"></param>
        /// <returns></returns>
        public static Udalost FromBytes(byte[] data, ref int cursor)
        {
            Udalost udal = new Udalost();
            udal.IDKarty = IDKarty.FromBytes(data, ref cursor);
            // The five time bytes carry direction and year bits in the top bits of the fields.
            byte b0 = data[cursor++];
            byte b1 = data[cursor++];
            byte b2 = data[cursor++];
            byte b3 = data[cursor++];
            byte b4 = data[cursor++];
            //Test na směrové bity...
            if ((b0 & 0x40) != 0)
                udal.Smer = Smer.Prichod;
            // When both direction bits are set, Odchod wins because it is tested last. When
            // neither is set, Smer keeps its default value.
            if ((b0 & 0x80) != 0)
                udal.Smer = Smer.Odchod;

            //A vyhodnocení jednotlivých častí....
            int sekundy = b0 % 0x40;
            int minuty = b1 % 0x40;
            int hodiny = b2 % 0x20;
            int den = b3 % 0x20;
            int mesic = b4 % 0x10;

            int rok = (b1 / 0x40) + (b2 / 0x20) * 4 + (b3 & (0x40 + 0x20));
            int stoleti = (b3 / 0x80) + ((b4 / 0x8) & 0x1E);

            // The date is formatted as dd/MM/yyyy HH:mm:ss, with the year being 100*stoleti + rok.
            udal.CasUdalosti = String.Format("{0:00}/{1:00}/{2:0000} {3:00}:{4:00}:{5:00}", den, mesic, 100*stoleti+rok, hodiny, minuty, sekundy);

            // The type byte follows the time and moves the cursor past the end of the event.
            udal.TypUdalosti = (TypUdalosti)data[cursor++];
            return udal;
        }
    }
}
