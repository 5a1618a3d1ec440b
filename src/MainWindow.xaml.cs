/*
 * Window with a button that turns the display half a turn from its current orientation.
 */
using System.Windows;
using System.Windows.Controls;

namespace ScreenRotator
{
    /// <summary>MainWindow.xaml の相互作用ロジック</summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Each click maps the current code to its opposite: 0 becomes 2, 1 becomes 3, 2 becomes 0,
        /// 3 becomes 1, and any unknown value resets to 0.
        /// </summary>
        private void rotationButton_Click(object sender, RoutedEventArgs e)
        {            
            int now = DisplaySetting.GetCurrentOrientation();
            int ori = 0;
            switch (now){
                case DisplaySetting.DMDO_DEFAULT:
                    ori = DisplaySetting.DMDO_180;
                    break;
                case DisplaySetting.DMDO_90:
                    ori = DisplaySetting.DMDO_270;
                    break;
                case DisplaySetting.DMDO_180:
                    ori = DisplaySetting.DMDO_DEFAULT;
                    break;
                case DisplaySetting.DMDO_270:
                    ori = DisplaySetting.DMDO_90;
                    break;
                default:
                    ori = DisplaySetting.DMDO_DEFAULT;
                    break;
            }
            // Each click reads the orientation afresh, so repeated clicks alternate between two
            // opposite positions.
            DisplaySetting.SetOrientation(ori);
        }
    }
}
