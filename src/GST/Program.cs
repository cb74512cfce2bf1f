namespace GST
{
    using System;
    using System.Windows.Forms;
    using dradenex;

    internal static class Program
    {
        /// <summary>
        /// Starts one screen: "clients EMAIL", "refund-goods BILLNO" or "refund-services BILLNO".
        /// The program ends when that screen is hidden or closed.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Form form = args.Length == 2 ? Program.CreateForm(args[0], args[1]) : null;
            if (form == null)
            {
                Console.Error.WriteLine("usage: GST.exe clients EMAIL | refund-goods BILLNO | refund-services BILLNO");
                Environment.Exit(1);
            }
            Application.EnableVisualStyles();
            form.VisibleChanged += (sender, e) =>
            {
                if (!form.Visible)
                {
                    Application.Exit();
                }
            };
            Application.Run(form);
        }

        /// <summary>
        /// Creates the screen and puts the value in the label that it reads on load.
        /// </summary>
        internal static Form CreateForm(string screen, string value)
        {
            switch (screen)
            {
                case "clients":
                    ManageClient clients = new ManageClient();
                    clients.label8.Text = value;
                    return clients;
                case "refund-goods":
                    RefundVoucher_Goods goods = new RefundVoucher_Goods();
                    goods.label1.Text = value;
                    return goods;
                case "refund-services":
                    RefundVoucherServices services = new RefundVoucherServices();
                    services.label1.Text = value;
                    return services;
            }
            return null;
        }
    }
}
