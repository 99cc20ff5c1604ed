/*
 * Concrete subclass for wrapping Java BaseVO objects, since BaseVO is abstract; reporting its own
 * ThresholdType makes every wrapper call dispatch virtually.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Org.Json;

namespace Com.Tencent.Talnenex.Sdk.Android.Model
{
    [Register("com/tencent/talnenex/sdk/android/model/BaseVO", DoNotGenerateAcw = true)]
    internal class BaseVOInvoker : BaseVO
    {
        public BaseVOInvoker(IntPtr patin, JniHandleOwnership joHand) : base(patin,joHand) { }
        protected override Type ThresholdType
        {
            get { return typeof(BaseVOInvoker); }
        }
    }

}
