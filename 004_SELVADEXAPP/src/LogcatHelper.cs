/*
 * Captures this process's logcat output into a dated file under a logcat directory, on external
 * storage when it is mounted and otherwise in the app's files directory. getInstance builds one
 * shared helper whose constructor picks and creates that directory and records the process id.
 * start creates a LogDumper thread if none exists and starts it; stop asks the thread to end and
 * drops it. The thread runs the logcat command, reads its output line by line, keeps lines that
 * contain the process id, stamps each with the current time and appends it to a GPS-prefixed daily
 * file. It closes the process, reader and file in its finally block.
 */
using System;
using System.Linq;
using System.Text;
using Java.Lang;
using Java.Util;
using Java.IO;
using Java.Text;
using Android.Content;
using Java.Lang;
using Java.Lang.Reflect;
using Android.OS;


public class LogcatHelper
{

    private static LogcatHelper INSTANCE = null;
    /// <summary>
    /// Static, so every helper shares it; it is filled by init, which makes it valid only after the
    /// first constructor call.
    /// </summary>
    private static string PATH_LOGCAT;
    private LogDumper mLogDumper = null;
    private int mPId;

    public void init(Context context)
    {
       
        // External storage is used only when its state equals MediaMounted; any other state falls
        // through to the app's own files directory.
        if (Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted))// 优先保存到SD卡中
        {
            PATH_LOGCAT = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + System.IO.Path.DirectorySeparatorChar + "logcat";
        }
        else
        {// 如果SD卡不存在，就保存到本应用的目录下
            
            PATH_LOGCAT = context.FilesDir.AbsolutePath + System.IO.Path.DirectorySeparatorChar + "logcat";
        }
        var file = new Java.IO.File(PATH_LOGCAT);
        // Mkdirs also creates missing parent directories; the call is skipped when the directory
        // already exists.
        if (!file.Exists())
        {
            file.Mkdirs();
        }
    }

    public static LogcatHelper getInstance(Context context)
    {
        // Only the first call constructs the helper, so only the first caller's context decides
        // the log directory; later contexts are ignored.
        if (INSTANCE == null)
        {
            INSTANCE = new LogcatHelper(context);
        }
        return INSTANCE;
    }

    private LogcatHelper(Context context)
    {
        init(context);
        // This process id is what the logcat command and the per-line check filter on.
        mPId = Android.OS.Process.MyPid();
    }

    public void start()
    {
        // A dumper lives until stop clears it, so calling start after stop builds a new thread and
        // reopens the day's file.
        if (mLogDumper == null)
        { 
            mLogDumper = new LogDumper(mPId.ToString(), PATH_LOGCAT);

        }
        mLogDumper.Start();
        
    }

    public void stop()
    {
        if (mLogDumper != null)
        {
            // stopLogs only sets a flag that Run checks between lines, so the thread ends once the
            // next line arrives or the stream ends.
            mLogDumper.stopLogs();
            mLogDumper = null;
        }
    }

    public MyDate myDate = new MyDate();
    private class LogDumper: Thread
    {

        private Java.Lang.Process logcatProc;
        private BufferedReader mReader = null;
        private bool mRunning = true;
        string cmds = null;
        private string mPID;
        private FileOutputStream outStream = null;
        public MyDate myDate = new MyDate();

        public LogDumper(string pid, string dir)
        {            
            mPID = pid;
            try
            {
                // The file is opened without append mode, so an existing file for the same day is
                // truncated. If opening fails the exception is swallowed, outStream stays null and
                // Run reads lines without writing any.
                outStream = new FileOutputStream(new File(dir, "GPS-"+myDate.getFileName()+".log"));
            }
            catch (FileNotFoundException e)
            {
            }

            cmds = "logcat *:e *:i | grep \"(" + mPID + ")\"";
        }

        public void stopLogs()
        {
            mRunning = false;
        }

        public override void Run()
        {
            try
            {

                logcatProc = Java.Lang.Runtime.GetRuntime().Exec(cmds);
                mReader = new BufferedReader(new InputStreamReader(logcatProc.InputStream), 1024);
                string line = null;
                // The flag is checked before each blocking ReadLine; a null line means logcat's
                // output has ended.
                while (mRunning && (line = mReader.ReadLine()) != null)
                {
                    if (!mRunning)
                    {
                        break;
                    }
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    // A substring test, so any line whose text contains the pid digits anywhere is
                    // kept.
                    if (outStream != null && (line.Contains(mPID)))
                    {  
                        // Each stored line is the yyyy-MM-dd HH:mm:ss time, two spaces, the logcat
                        // line and a newline, encoded with Encoding.Default.
                        outStream.Write(System.Text.Encoding.Default.GetBytes(myDate.getDateEN() + "  " + line + "\n"));

                    }
                }

            }
            catch (IOException e)
            {
            }
            finally
            {
                // Runs after a normal end and after an IOException; Destroy ends the logcat child
                // process so it does not keep running once the thread stops.
                if (logcatProc != null)
                {
                    logcatProc.Destroy();
                    logcatProc = null;
                }
                if (mReader != null)
                {
                    try
                    {
                        mReader.Close();
                        mReader = null;
                    }
                    catch (IOException e)
                    {
                    }
                }
                if (outStream != null)
                {
                    try
                    {
                        outStream.Close();
                    }
                    catch (IOException e)
                    {
                    }
                    outStream = null;
                }
            }
        } 
    }


    /// <summary>
    /// Both methods format the current time with SimpleDateFormat using the device's default time
    /// zone.
    /// </summary>
    public class MyDate
    {

        public string getFileName()
        {
            SimpleDateFormat format = new SimpleDateFormat("yyyy-MM-dd");
            string date = format.Format(new Date(JavaSystem.CurrentTimeMillis()));
            return date;
        }

        public string getDateEN()
        {
            SimpleDateFormat format1 = new SimpleDateFormat("yyyy-MM-dd HH:mm:ss");
            string date1 = format1.Format(new Date(JavaSystem.CurrentTimeMillis()));
            return date1;
        } 
    } 
}
