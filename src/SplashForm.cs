/*
 * Borderless splash window showing one picture; the constructor builds its controls, and its load
 * and timer handlers do nothing.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    public partial class SplashForm : Form {

        public SplashForm()
        {
            InitializeComponent();
        }

        private void SplashForm_Load(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
    }
}
