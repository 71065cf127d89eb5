namespace SamClientTray.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("SamClientTray.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap PC사용요청
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PC사용요청", resourceCulture); }
        }

        internal static System.Drawing.Bitmap PC요청취소
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("PC요청취소", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SW사용요청
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SW사용요청", resourceCulture); }
        }

        internal static System.Drawing.Bitmap SW요청취소
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SW요청취소", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 메세지보기
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("메세지보기", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 버튼_검사
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("버튼_검사", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 버튼_새로고침
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("버튼_새로고침", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 버튼_설치
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("버튼_설치", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 소프트웨어제거
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("소프트웨어제거", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 엑셀
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("엑셀", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 요청관리
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("요청관리", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 조회
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("조회", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 취소
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("취소", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 파랑_제거
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("파랑_제거", resourceCulture); }
        }
    }
}
