namespace HomePatrol_Sentinel { public class MainForm : System.Windows.Forms.Form {} }
