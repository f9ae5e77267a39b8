// Stand-in for the admob ad plugin, which cannot run here. No ad service is reached: each banner
// shown or removed is printed.
using System;

namespace admob
{
    public enum AdSize
    {
        Banner,
        MediumRectangle
    }

    public enum AdPosition
    {
        TOP_CENTER,
        TOP_RIGHT
    }

    public class Admob
    {
        static Admob instance = new Admob();

        public static Admob Instance()
        {
            return instance;
        }

        public void removeBanner(string instanceName)
        {
            Console.WriteLine("Admob remove " + instanceName);
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            Console.WriteLine("Admob show " + instanceName + " " + size + " " + position);
        }
    }
}
