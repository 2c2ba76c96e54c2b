// Stands in for houseadnew's ad server.
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

public class AdServer {

    public AdServer(int port, byte[] banner)
    {
        HttpListener listener = new();
        listener.Prefixes.Add("http://*:" + port + "/");
        listener.Start();
        HttpClient.DefaultProxy = new WebProxy("127.0.0.1", port);
        Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath, id = context.Request.QueryString["s"];
                string answer = path == "/click" ? "http://ads.example/landing?s=" + id
                    : banner == null ? "" : "ad-vg-http://ads.example/click?s=" + id + "-vg-http://ads.example/banner";
                context.Response.Close(path == "/banner" ? banner : Encoding.UTF8.GetBytes(answer), false);
            }
        });
    }
}
