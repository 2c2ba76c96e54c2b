/*
 * Fetches a banner on start and splits the reply on "-vg-". It keeps the second piece as the click
 * address, downloads the third as an image and shows that image through a UITexture using tempmat.
 * Clicks do nothing until that load finishes; after that, each click requests the click address
 * with "&givelink=1" appended and opens the reply text as a URL.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
[AddComponentMenu("NGUI/Interaction/Button")]
public class houseadnew : MonoBehaviour
{
        String bannerid = "YOUR_BANNER_ID"; //replace with your ID

        public int bwidth = 200;
        public int bheight = 166;
        public float bxp = 0.75f, byp = 0.4f;
        public int timer = 0;
		public Boolean destroyads = false;

        Texture2D bannerimg;
        string bannerurl;
        void Start ()
        {
				// Needs four ancestors above this transform, otherwise this chain throws before
				// the banner load starts.
				this.transform.parent.transform.parent.transform.parent.transform.parent.name = "housead";
                StartCoroutine (loadbanner ());

        }

        bool loadedinfo = false;
        float ratioscale;
        float newObjectWidth ; 
        float newObjectHeight;

        void OnClick ()
        {
                print ("click");
                if (loadedinfo) StartCoroutine (makeclick ());
        }
		public static UIButton current;
		public Material tempmat;
        IEnumerator loadbanner ()
        {
                print (" loadhttp://ads.example/md.request.php?s=" + bannerid + "&o=YOUR_DEVICE_ID&rt=android_app&u=Mozilla&o2=null&t=0&connection_type=null&listads=&c.mraid=1&sdk=banner&u_wv=MozillaAndroid");
                WWW www = new WWW ("http://ads.example/md.request.php?s=" + bannerid + "&o=YOUR_DEVICE_ID&rt=android_app&u=Mozilla&o2=null&t=0&connection_type=null&listads=&c.mraid=1&sdk=banner&u_wv=MozillaAndroid");
                yield return www;

                // For a reply "a-vg-b-vg-c" the pieces are "a", "b" and "c", so bannerurl becomes
                // "b" and the image comes from "c".
                string[] arr = www.text.Split (new String[]{"-vg-"}, StringSplitOptions.None);

                // Fewer than three pieces ends the load with loadedinfo still false, so clicks
                // stay ignored for the life of this object.
                if (arr.Length < 3) {
                        yield break;
                }

                bannerurl = arr [1];

                www = new WWW (arr [2]);
                bannerimg = new Texture2D (300, 250, TextureFormat.RGB24, false);
                yield return www;
                www.LoadImageIntoTexture (bannerimg);
                
                print ("start " + Screen.width);

                newObjectWidth = bwidth ;
                newObjectHeight = bheight;
                
                loadedinfo = true;
                print ("loadbanner");

				gameObject.AddComponent (typeof(UITexture));
				// tempmat must be assigned beforehand; the UITexture added just above is fetched
				// again to receive it.
				tempmat.mainTexture = bannerimg;
				gameObject.GetComponent<UITexture>().material = tempmat;
				gameObject.GetComponent<UITexture>().shader = null;
        }

        IEnumerator makeclick ()
        {
                WWW www = new WWW (bannerurl + "&givelink=1");
                yield return www;

                Application.OpenURL (www.text);
        }

        void OnDestroy ()
        {
                print ("bye ads");
        }
		
}
