namespace makePCB.Properties {
    /// <summary>
    ///   厳密に型付けされたリソース クラスなどを検索するためのメソッドを備えた、ローカライズされた文字列などを検索するためのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("makePCB.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap alert {
            get {
                object obj = ResourceManager.GetObject("alert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap alert1 {
            get {
                object obj = ResourceManager.GetObject("alert1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap alert2 {
            get {
                object obj = ResourceManager.GetObject("alert2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap arrow {
            get {
                object obj = ResourceManager.GetObject("arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap backIndex {
            get {
                object obj = ResourceManager.GetObject("backIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap check_OFF {
            get {
                object obj = ResourceManager.GetObject("check_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap check_ON {
            get {
                object obj = ResourceManager.GetObject("check_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap chkBT {
            get {
                object obj = ResourceManager.GetObject("chkBT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap diameter {
            get {
                object obj = ResourceManager.GetObject("diameter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap downIndex {
            get {
                object obj = ResourceManager.GetObject("downIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap hole {
            get {
                object obj = ResourceManager.GetObject("hole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap holeIndex {
            get {
                object obj = ResourceManager.GetObject("holeIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Horizontality {
            get {
                object obj = ResourceManager.GetObject("Horizontality", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap leftIndex {
            get {
                object obj = ResourceManager.GetObject("leftIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap line {
            get {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap lineIndex {
            get {
                object obj = ResourceManager.GetObject("lineIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap lumpOff {
            get {
                object obj = ResourceManager.GetObject("lumpOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap lumpOff1 {
            get {
                object obj = ResourceManager.GetObject("lumpOff1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap lumpOn {
            get {
                object obj = ResourceManager.GetObject("lumpOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap lumpOn1 {
            get {
                object obj = ResourceManager.GetObject("lumpOn1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mage {
            get {
                object obj = ResourceManager.GetObject("mage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mela {
            get {
                object obj = ResourceManager.GetObject("mela", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap millDeep {
            get {
                object obj = ResourceManager.GetObject("millDeep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap millOff {
            get {
                object obj = ResourceManager.GetObject("millOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap millOn {
            get {
                object obj = ResourceManager.GetObject("millOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap millSpeed {
            get {
                object obj = ResourceManager.GetObject("millSpeed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap millVspeed {
            get {
                object obj = ResourceManager.GetObject("millVspeed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap motorOff {
            get {
                object obj = ResourceManager.GetObject("motorOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap motorOn {
            get {
                object obj = ResourceManager.GetObject("motorOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap moveSpeed {
            get {
                object obj = ResourceManager.GetObject("moveSpeed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Normal {
            get {
                object obj = ResourceManager.GetObject("Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap org {
            get {
                object obj = ResourceManager.GetObject("org", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap orgIndex {
            get {
                object obj = ResourceManager.GetObject("orgIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap outline {
            get {
                object obj = ResourceManager.GetObject("outline", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap outlineIndex {
            get {
                object obj = ResourceManager.GetObject("outlineIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pen1 {
            get {
                object obj = ResourceManager.GetObject("pen1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pen2 {
            get {
                object obj = ResourceManager.GetObject("pen2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pen3 {
            get {
                object obj = ResourceManager.GetObject("pen3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap rightIndex {
            get {
                object obj = ResourceManager.GetObject("rightIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap serialPort {
            get {
                object obj = ResourceManager.GetObject("serialPort", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Surface {
            get {
                object obj = ResourceManager.GetObject("Surface", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap thickAU {
            get {
                object obj = ResourceManager.GetObject("thickAU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap thicknessAU {
            get {
                object obj = ResourceManager.GetObject("thicknessAU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap thicknessPCB {
            get {
                object obj = ResourceManager.GetObject("thicknessPCB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap thickOFF {
            get {
                object obj = ResourceManager.GetObject("thickOFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap thickPCB {
            get {
                object obj = ResourceManager.GetObject("thickPCB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap title {
            get {
                object obj = ResourceManager.GetObject("title", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap updownIndex {
            get {
                object obj = ResourceManager.GetObject("updownIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap upIndex {
            get {
                object obj = ResourceManager.GetObject("upIndex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string utility {
            get {
                return ResourceManager.GetString("utility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Verticality {
            get {
                object obj = ResourceManager.GetObject("Verticality", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap zin {
            get {
                object obj = ResourceManager.GetObject("zin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] ZoomIn32 {
            get {
                object obj = ResourceManager.GetObject("ZoomIn32", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] zoomNot {
            get {
                object obj = ResourceManager.GetObject("zoomNot", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Byte[] に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] ZoomOut32 {
            get {
                object obj = ResourceManager.GetObject("ZoomOut32", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap に類似した型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap zout {
            get {
                object obj = ResourceManager.GetObject("zout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
