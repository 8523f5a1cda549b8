// Stand-in for the Windows Media Player ActiveX control: play and stop each write one line to standard
// output ("play URL", "stop"). No sound.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new PlayerControls(this);
        }

        public string URL { get; set; }

        public AxHost.State OcxState { get; set; }

        public PlayerControls Ctlcontrols { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PlayerControls
    {
        private AxWindowsMediaPlayer player;

        public PlayerControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            Console.WriteLine("play " + player.URL);
        }

        public void stop()
        {
            Console.WriteLine("stop");
        }
    }
}
