using Android.OS;
using Android.Text;
using Android.Widget;


namespace SELVADEX.APP
{
    /// <summary>
    /// 倒计数计数器
    /// </summary>
    public class MyCountDownTimer : CountDownTimer
    {
        ICountDownTimerListener listener;
        public bool InRunning=true;
        /// <summary>
        /// Millis the in future.
        /// </summary>
        /// <param name="millisInFuture">Millis in future.</param>
        /// <param name="countDownInterval">Count down interval.</param>
        public MyCountDownTimer(
            long millisInFuture,
            long countDownInterval)
            : base(millisInFuture, countDownInterval)
        {

        }

        /// <summary>
        /// 计数器监听者
        /// </summary>
        /// <param name="listener">Listener.</param>
        public void SetICountDownTimerListener(ICountDownTimerListener listener)
        {
            this.listener = listener;
        }

        /// <summary>
        /// 自动定义短信验证码按钮
        /// </summary>
        /// <param name="millisInFuture">计数倒计时的总至 单位毫米</param>
        /// <param name="countDownInterval"> 每次时间改变的单位值</param>
        /// <param name="view">自动定义控件</param>
        /// <param name="normalStr">倒计时完后文本</param>
        public MyCountDownTimer(
            long millisInFuture,
            long countDownInterval,
            Button view,
            string normalStr = "重新认证")
            : base(millisInFuture, countDownInterval)
        {

        }
        /// <summary>
        /// Ons the finish.
        /// </summary>
        public override void OnFinish()
        {
            if (listener != null)
            {
                listener.OnFinish();
            }
            InRunning =false;
        }
        /// <summary>
        /// Ons the tick.
        /// </summary>
        /// <param name="millisUntilFinished">Millis until finished.</param>
        public override void OnTick(long millisUntilFinished)
        {
            listener.OnTick(millisUntilFinished);
        }


    }

    /// <summary>
    /// 定时器帮助类
    /// </summary>
    public class MyCountDownTimerUtil
    {
        static MyCountDownTimer timer;

        MyCountDownTimerUtil()
        {

        }

        /// <summary>
        /// 开启一个倒数计时器
        /// </summary>
        /// <param name="isRebuild">是否重建 true:是,false:否</param>
        /// <param name="millisInFuture">计数倒计时的总至 单位毫米</param>
        /// <param name="countDownInterval"> 每次时间改变的单位值</param>
        /// <param name="listener">倒计时监听者</param>
        public static void StartCountDownTimer(
            bool isRebuild,
            long millisInFuture,
            long countDownInterval, 
            ICountDownTimerListener listener)
        {
            if (isRebuild == false&&timer!=null)
            {
                timer.SetICountDownTimerListener(listener);
                return;
            }
            
            if (timer != null) timer.Cancel();
            timer = new MyCountDownTimer(millisInFuture, countDownInterval);
            timer.SetICountDownTimerListener(listener);
            timer.Start();
            
        }

        /// <summary>
        /// 是否启动定时器
        /// </summary>
        /// <returns><c>true</c>, if running was ised, <c>false</c> otherwise.</returns>
        public static bool IsRunning ()
        {
            return timer == null || timer.InRunning;
        }

        /// <summary>
        /// 清除缓存对象
        /// </summary>
        public static void ClearCaches()
        {
            if (timer != null)
            {
                timer.Cancel();
                timer = null;
                Java.Lang.JavaSystem.Gc();
            }
        }
    }
}
