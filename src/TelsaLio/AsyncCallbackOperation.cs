/*
 * Wraps an asynchronous job that takes three, four or five arguments, plus optional success and
 * failure callbacks that receive the same arguments. Invoke awaits the job, stores its value for
 * GetResult, and then picks one callback. Any non-null result that is not a bool counts as
 * success, and so does a boxed bool true; null or false counts as failure. The last result is
 * instance state, so GetResult is only meaningful after an Invoke has completed, and each later
 * Invoke overwrites it.
 */
using System;
using System.Threading.Tasks;

namespace TelsaLio
{
    /// <summary>
    /// This is a callback style interface to accomplish asynchrounous activity
    /// and also return results.
    /// </summary>
    public class AsyncCallbackOperation<T1, T2, T3, TResult>
    {
        Func<T1, T2, T3,  Task<TResult>>  job       = null;
        Func<T1, T2, T3,  bool>           success   = null;
        Func<T1, T2, T3,  bool>           failed    = null;
        /// <summary>
        /// Holds the value from the most recent Invoke; before any call it is default(TResult),
        /// e.g. null for a reference type or 0 for int.
        /// </summary>
        TResult                           _result   = default;

        /// <summary>
        /// Job runs on every Invoke and must be set; Success and Failed may be left null, and the
        /// decision in Invoke handles both null cases.
        /// </summary>
        public AsyncCallbackOperation(Func<T1, T2, T3, Task<TResult>> Job, Func<T1, T2, T3, bool> Success = null, Func<T1, T2, T3, bool> Failed = null)
        {
            job     = Job;
            success = Success;
            failed  = Failed;
        }

        public TResult GetResult()
        {
            return _result;
        }

        public virtual async Task<bool> Invoke(T1 t1, T2 t2, T3 t3)
        {
            var result   = await job(t1, t2, t3);
            // The result is stored before the callbacks run, so a callback can read it through
            // GetResult.
            _result   = result;

            // For a value-type TResult such as int, the boxed result is never null and is not a
            // bool, so the job always takes the success path, even when it returns 0. For TResult
            // string, null goes to failure while "" goes to success.
            if ((result != null && result.GetType() != typeof(bool)) 
                || (result != null && result.GetType() == typeof(bool) && result.ToString() == "True"))
            {
                // With no success callback, a successful job makes Invoke return true; otherwise
                // Invoke returns the callback's answer.
                return (success == null) || success(t1, t2, t3);
            }
            else
            {
                // With no failure callback the outcome is false; a failure callback that returns
                // true makes Invoke return true even though the job failed.
                return (failed != null) && failed(t1, t2, t3);
            }
        }
    } 


    /// <summary>
    /// This is a callback style interface to accomplish asynchrounous activity
    /// and also return results.
    /// </summary>
    public class AsyncCallbackOperation<T1, T2, T3, T4, TResult>
    {
        Func<T1, T2, T3, T4, Task<TResult>> job    = null;
        Func<T1, T2, T3, T4, bool>          success   = null;
        Func<T1, T2, T3, T4, bool>          failed    = null;
        TResult                             _result = default;

        public AsyncCallbackOperation(Func<T1, T2, T3, T4, Task<TResult>> Job, Func<T1, T2, T3, T4, bool> Success = null, Func<T1, T2, T3, T4, bool> Failed = null)
        {

            job = Job;
            success = Success;
            failed = Failed;
        }

        public TResult GetResult()
        {
            return _result;
        }

        public virtual async Task<bool> Invoke(T1 t1, T2 t2, T3 t3, T4 t4)
        {
            var result = await job(t1, t2, t3, t4);
            _result = result;

            // Same success rule as the three-argument form: non-null non-bool, or bool true.
            if ((result != null && result.GetType() != typeof(bool)) || (result != null && result.GetType() == typeof(bool) && result.ToString() == "True"))
            {
                return (success == null) || success(t1, t2, t3, t4);
            }
            else
            {
                return (failed != null) && failed(t1, t2, t3, t4);
            }
        }
    }

    /// <summary>
    /// This is a callback style interface to accomplish asynchrounous activity
    /// and also return results.
    /// </summary>
    public class AsyncCallbackOperation<T1, T2, T3, T4, T5, TResult>
    {
        Func<T1, T2, T3, T4, T5, Task<TResult>> job      = null;
        Func<T1, T2, T3, T4, T5, bool>          success  = null;
        Func<T1, T2, T3, T4, T5, bool>          failed   = null;
        TResult                                 _result  = default;

        public AsyncCallbackOperation(Func<T1, T2, T3, T4, T5, Task<TResult>> Job, Func<T1, T2, T3, T4, T5, bool> Success = null, Func<T1, T2, T3, T4, T5, bool> Failed = null)
        {

            job     = Job;
            success = Success;
            failed  = Failed;
        }

        public TResult GetResult()
        {
            return _result;
        }

        public virtual async Task<bool> Invoke(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {
            var result = await job(t1, t2, t3, t4, t5);
            _result = result;

            // Same success rule as the three-argument form: non-null non-bool, or bool true.
            if ((result != null && result.GetType() != typeof(bool)) || (result != null && result.GetType() == typeof(bool) && result.ToString() == "True"))
            {
                return (success == null) || success(t1, t2, t3, t4, t5);
            }
            else
            {
                return (failed != null) && failed(t1, t2, t3, t4, t5);
            }
        }
    }
}
