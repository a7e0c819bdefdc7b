/*
 * Supports a module that mixes native and managed code. It tracks the native DLL entry reason and
 * startup state in static fields, and it shuts down when the app domain unloads, using an
 * interlocked load count and a one-shot guard. Error messages live in GCHandle slots whose handle
 * values are stored as 4-byte ints in native memory. It keeps a linked list of facet nodes that is
 * freed at module exit, a reference-counted lock object, and exit-callback tables. It also
 * computes CRC-8 checksums and offers thin init and accessor wrappers over raw native layouts for
 * containers, iterators, shared counts, streams and date/time values.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

internal partial class Module1
{
    /// <summary>
    /// unchecked((uint)-1), that is 0xFFFFFFFF, marks the reason as unset, so any other value
    /// counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllMainReasonSet() {
        return (__native_dllmain_reason != unchecked((uint)-1));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessAttach() {
        // Reason 1 is the Windows DLL_PROCESS_ATTACH value.
        return (__native_dllmain_reason == (uint)1);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDllProcessDetach() {
        // Reason 0 is the Windows DLL_PROCESS_DETACH value.
        return (__native_dllmain_reason == (uint)0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVcclritReasonSet() {
        return (__native_vcclrit_reason != unchecked((uint)-1));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeRuntimeIdle() {
        // True when the DllMain reason is unset, when the vcclrit reason is set, or when the
        // DllMain reason is neither attach (1) nor detach (0). For example, reason 2 gives true,
        // while reason 1 with the vcclrit reason unset gives false.
        return ((__native_dllmain_reason == unchecked((uint)-1)) || (__native_vcclrit_reason != unchecked((uint)-1)) || ((__native_dllmain_reason != (uint)1) && (__native_dllmain_reason != (uint)0)));
    }
    /// <summary>
    /// The cookie is never read, and the result is always 0.
    /// </summary>
    internal unsafe static int KeepAliveCallback(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunStartupCleanup() {
        // True in two cases: ccr() holds while adj is false, or ccs() holds while adl is false and
        // native startup is still uninitialized.
        return ((ccr() && !adj)
            || (ccs() && !adl && (__native_startup_state == __enative_startup_state.__uninitialized)));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        return adk;
    }
    internal static void ClearPendingExit() {
        // OnAppDomainUnload only acts while ada is nonzero, so zeroing it makes later unload
        // events skip the shutdown branch.
        ada = 0;
    }
    internal static void ResetExitGuard() {
        // Setting acq back to 0 re-arms the one-shot Interlocked.Exchange guard in
        // OnAppDomainUnload, so the next unload event can run shutdown again.
        acq = 0;
    }
    internal static void ClearCompletionFlag() {
        acv = false;
    }
    internal static void ResetPrimaryProgress() {
        // This and the three reset methods below each return one progress field to NotStarted,
        // independently of the others.
        ade = j.Progress.State.NotStarted;
    }
    internal static void ResetSecondaryProgress() {
        acy = j.Progress.State.NotStarted;
    }
    internal static void ResetTertiaryProgress() {
        adh = j.Progress.State.NotStarted;
    }
    internal static void ResetTransferProgress() {
        act = j.Progress.State.NotStarted;
    }
    internal unsafe static void ReportInitializationFailure(j.LanguageSupport *_P0) {
        // The slot must already hold a handle from AllocateGcHandle. The message is stored so that
        // LoadModuleWithHandler's catch blocks report this more specific text through
        // GetGcHandleTarget.
        Module1.SetGcHandleTarget((NativeGcHandleSlot *)_P0, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.ccv();
    }
    [DebuggerStepThrough]
    internal unsafe static void ReportUnloadRegistrationFailure(j.LanguageSupport *_P0) {
        // The message is set before the event registration, so a failure inside emv is reported
        // with the unload-registration text.
        Module1.SetGcHandleTarget((NativeGcHandleSlot *)_P0, "The C++ module failed to load during registration for the unload events.\n");
        emv(new EventHandler(Module1.OnAppDomainUnload));
    }
    internal static void InvokeAppExitCallback() {
        _app_exit_callback();
    }
    /// <summary>
    /// Runs the exit callback and clears adj. When adu is set, it also calls _cexit and puts native
    /// startup back to uninitialized, which lets the second branch of ShouldRunStartupCleanup apply
    /// again. _Args is never read, and the result is always 0.
    /// </summary>
    internal unsafe static int RunExitCleanup(void* _Args) {
        _exit_callback();
        adj = false;
        if (adu) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            adu = false;
        }
        adl = false;
        return 0;
    }
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload(object source, EventArgs arguments) {
        // Acts only when ada is nonzero and this caller is the first to swap acq from 0 to 1.
        // Later events do nothing until ResetExitGuard clears acq.
        if ((ada != 0) && (Interlocked.Exchange(ref acq, 1) == 0)) {
            // adm counts successful loads made by LoadModuleWithHandler. Only the caller that
            // brings it to zero runs cdm, and that happens after the app exit callback. For
            // example, with two loads the first decrement leaves 1 and skips cdm.
            bool triggerShutdown = (Interlocked.Decrement(ref adm) == 0);
            _app_exit_callback();
            if (triggerShutdown) cdm();
        }
    }
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ReleaseAfterFailure(j.LanguageSupport* _P0, Exception innerException) {
        try {
            // Rolls back the increment made in LoadModuleWithHandler, using the same rule as
            // unload: the exit callback always runs, and cdm runs only when the count reaches
            // zero.
            bool triggerShutdown = (Interlocked.Decrement(ref adm) == 0);
            InvokeAppExitCallback();
            if (triggerShutdown) cdm();

        } catch (Exception e) {
            // A failure during cleanup goes to emu together with the original load exception.
            // Non-CLS exceptions have no object, so null is passed instead.
            emu(innerException, e);
        }
        catch
        {
            emu(innerException, null);
        }
    }
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadModuleWithHandler(j.LanguageSupport* _P0) {
        // Records whether adm was incremented, so the catch blocks roll back only a count that was
        // actually taken.
        bool success = false;


        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            // A generic message is stored first, so a failure anywhere later still has text to
            // report. Code run by cdj may replace it with a more specific one.
            SetGcHandleTarget((NativeGcHandleSlot *)_P0, "The C++ module failed to load.\n");

            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag sit in the finally of an empty try. Inside this
            // constrained region a thread abort cannot split them, so the count and the flag
            // always agree.
            try {} finally {
                Interlocked.Increment(ref adm);
                success = true;
            }
            cdj(_P0);
        } catch (Exception e) {
            Exception __unboxedException = e;
            if (success)
                ReleaseAfterFailure(_P0, __unboxedException);
            // ems receives whatever message the slot holds at the time of failure, which may have
            // been replaced during cdj, together with the caught exception.
            ems(GetGcHandleTarget((NativeGcHandleSlot *)_P0), __unboxedException);
        } catch {
            Exception __unboxedException = null;
            if (success)
                ReleaseAfterFailure(_P0, __unboxedException);
            ems(GetGcHandleTarget((NativeGcHandleSlot *)_P0), (Exception)null);
        }
    }
    /// <summary>
    /// Returns the same pointer so the call can be chained, much like a constructor.
    /// </summary>
    internal unsafe static j.LanguageSupport* AllocateHandleAndReturn(j.LanguageSupport *_P0) {
        AllocateGcHandle((NativeGcHandleSlot *)_P0);
        return _P0;
    }
    internal unsafe static void FreeHandle(j.LanguageSupport *_P0) {
        FreeGcHandle((NativeGcHandleSlot *)_P0);
    }
    [DebuggerStepThrough]
    internal unsafe static NativeGcHandleSlot *AllocateGcHandle(NativeGcHandleSlot *_P0) {
        *((int *)_P0) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return _P0;
    }
    [DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(NativeGcHandleSlot *_P0) {
        // Rebuilds the handle from the stored int, frees it, and zeroes the slot so it no longer
        // refers to a freed handle.
        GCHandle handle = (GCHandle)(IntPtr)new System.IntPtr(*((int *)_P0));
        handle.Free();
        *((int *)_P0) = 0;
    }
    [DebuggerStepThrough]
    internal unsafe static NativeGcHandleSlot *SetGcHandleTarget(NativeGcHandleSlot *_P0, string t) {
        // Only the target changes; the handle stays allocated and the slot value is unchanged.
        GCHandle handle = (GCHandle)(IntPtr)new System.IntPtr(*((int *)_P0));
        handle.Target = t;
        return _P0;
    }
    internal unsafe static string GetGcHandleTarget(NativeGcHandleSlot *_P0) {
        GCHandle handle = (GCHandle)(IntPtr)new System.IntPtr(*((int *)_P0));
        // Returns null when the target is null. The cast throws InvalidCastException if the target
        // is not a string.
        return (string)handle.Target;
    }
    [SpecialName]
    internal unsafe static std._Container_base_aux *AssignContainerBase(std._Container_base_aux *_P0, std._Container_base_aux *_P1) {
        return _P0;
    }
    internal unsafe static sbyte* GetLogicErrorMessage(std.logic_error *_P0) {
        // The message data starts 12 bytes into the exception object and is passed to ena.
        // GetRuntimeErrorMessage below uses the same offset.
        sbyte* unnamed = ena((std.FixedBlock *)((byte*)_P0 + 12));
        return unnamed;
    }
    internal unsafe static sbyte* GetRuntimeErrorMessage(std.runtime_error *_P0) {
        sbyte* unnamed = ena((std.FixedBlock *)((byte*)_P0 + 12));
        return unnamed;
    }
    internal unsafe static void _AtModuleExit_m(delegate* managed<void> pf) {
        // A nonzero return from the per-app-domain atexit registration is treated as fatal, and
        // the process aborts.
        if (_atexit_m_appdomain(pf) != 0)
            abort();
    }
    /// <summary>
    /// Node layout is the next pointer at offset 0 and the facet pointer at offset 4, eight bytes
    /// in total, matching the allocation in RegisterFacet.
    /// </summary>
    internal unsafe static std._Fac_node *InitFacetNode(std._Fac_node *_P0, std._Fac_node *_Nextarg, std.locale.facet *_Facptrarg) {
        *((int *)_P0) = (int)_Nextarg;
        *((int *)((byte*)_P0 + 4)) = (int)_Facptrarg;
        return _P0;
    }
    /// <summary>
    /// Frees every node in the global facet list. enc and ene bracket the walk, and ene runs only
    /// if enc finished, which the flag set inside the finally ensures.
    /// </summary>
    internal unsafe static void _Fac_tidy_m() {
        std._Fac_node *q;
        int asyncInitHandle;
        bool asyncInitHandle__B2HandleConstructed = false;
        
        asyncInitHandle = (int)0;
        RuntimeHelpers.PrepareConstrainedRegions();
        
        try {
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                enc(asyncInitHandle);
                asyncInitHandle__B2HandleConstructed = true;
            }

            while (afq != null) {	// loop while there are still facets alive   
                // afq moves to the next node before the current one is destroyed, so the head
                // never points at freed memory, even if destruction throws.
                q = afq;	// unlink all facets from global list    
                afq = (std._Fac_node*)*((int *)afq);	// delete them as you go along   
                // Flag 1 asks DestroyFacetNode to free the node's storage after cep.
                DestroyFacetNode(q, (uint)((int)1));
            }
        } finally {
            if (asyncInitHandle__B2HandleConstructed) {
                ene(asyncInitHandle);
            }
        }
    }
    internal unsafe static void* DestroyFacetNode(std._Fac_node *_P0, uint _P1) {
        cep(_P0);
        // Bit 0 of _P1 decides whether the memory is freed. With 0, only cep runs and the storage
        // is left alone.
        if ((_P1 & 1) != 0) delete((void*)_P0);
        return (void*)_P0;
    }
    internal unsafe static void RegisterFacet(std.locale.facet *_P0) {
        std._Fac_node *_Plocnod;
        
        // An empty list means this is the first registration, or the tidy routine has drained the
        // list. In that case the tidy routine is registered to run at module exit.
        if (afq == null)	// register atexit function the first time   
            _AtModuleExit_m(&_Fac_tidy_m);
        // Eight bytes holds the two 4-byte fields: next and facet.
        _Plocnod = (std._Fac_node*)@new((uint)((int)8));
        {
            bool allocSucceeded = false;
            try {
                // The new node points at the old head and at the facet, then becomes the head.
                // Registering A and then B yields B → A, and tidy frees them in that order.
                if (_Plocnod != null)
                {
                    // push to global chain    
                    int* pTemp;
                    pTemp = (int *)_Plocnod;
                    *(pTemp + 0) = (int)afq;
                    *(pTemp + 1) = (int)_P0;
                    _Plocnod = (std._Fac_node*)pTemp;
                }
                afq = _Plocnod;
                allocSucceeded = true;
            }
            finally {
                // If anything throws before allocSucceeded is set, the new node is freed so it
                // does not leak.
                if (!allocSucceeded)
                    delete((void*)_Plocnod);
            }
        }
    }
    [SpecialName]
    internal unsafe static std.RecordBlock *AssignBkValue(std.RecordBlock *_P0, std.RecordBlock *_P1) {
        return _P0;
    }
    [DebuggerStepThrough]
    internal unsafe static ValueType GetStoredValue() {
        IntPtr ptrHandle;
        // When ahf is set, its value is turned into a GCHandle and returned boxed; otherwise the
        // result is null.
        if ((ahf != null)) {
            ptrHandle = new System.IntPtr(ahf);
            object handle = GCHandle.FromIntPtr(ptrHandle); return (ValueType)handle;
        }
        else
            return null;
    }
    [DebuggerStepThrough]
    internal unsafe static void SetStoredValue(object value) {
        // ahf is zeroed before cew stores the new value.
        ahf = 0;
        cew(value);
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue() {
        return (cex() != null);
    }
    [DebuggerStepThrough]
    internal unsafe static void EnsureStoredValue() {
        // The first caller creates a fresh lock object, stores it through cew, and restarts the
        // count at 0. Every call then adds one. Three calls leave ahg at 3, so three releases are
        // needed before cey runs.
        if (!((bool)HasStoredValue())) {
            object gcH = new object();
            ahf = 0;
            cew(gcH);
            ahg = 0;
        }
        ahg = ahg + 1;
    }
    [DebuggerStepThrough]
    internal static void ReleaseStoredValueRef() {
        // cey runs only when the count reaches exactly zero.
        ahg = ahg - 1;
        if (ahg == 0) {
            cey();
        }
    }
    [DebuggerStepThrough]
    internal static void EnterStoredValueLock() {
        // Locks the object returned by cex(). Monitor.Enter throws ArgumentNullException if no
        // object is stored, so the Try variants below check first.
        Monitor.Enter(cex());
    }
    [DebuggerStepThrough]
    internal static void ExitStoredValueLock() {
        Monitor.Exit(cex());
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStoredValueLock() {
        // Returns whether the lock was taken, so the caller should exit only when this is true.
        bool needExit = false;
        if (HasStoredValue()) {
            Monitor.Enter(cex());
            needExit = true;
        }
        return needExit;
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitStoredValueLock() {
        bool needExit = false;
        if (HasStoredValue()) {
            Monitor.Exit(cex());
            needExit = true;
        }
        return needExit;
    }
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireStoredValueState() {
        // Takes a reference, creating the object if needed, and reports whether an object now
        // exists.
        EnsureStoredValue();
        return HasStoredValue();
    }
    [DebuggerStepThrough]
    internal static void DecrementStoredValueCount() {
        // Follows the same count rule as ReleaseStoredValueRef: cey runs only when the count
        // reaches zero.
        ahg = ahg - 1;
        if (ahg == 0) {
            cey();
        }
    }
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m() {
        bool flag = true;
        int num = 0;
        // 0x80 bytes gives room for 0x20 four-byte entries, matching the capacity stored in ahc.
        // Begin equal to end marks an empty table. The table pointer is stored encoded. Returns 1
        // on success and 0 when the state could not be acquired.
        if (AcquireStoredValueState() == flag) {
            IntPtr ptr = Marshal.AllocHGlobal(0x80);
            ahd = (delegate* managed<void>*)_encode_pointer(ptr.ToPointer());
            ahe = ahd;
            ahc = 0x20;
            num = 1;
        }
        return num;
    }
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain() {
        bool flag = true;
        // The per-app-domain table is set up in the same way, but this method returns 1 even when
        // the state was not acquired.
        if (AcquireStoredValueState() == flag) {
            IntPtr ptr = Marshal.AllocHGlobal(0x80);
            __onexitbegin_app_domain = (delegate* managed<void>*)_encode_pointer(ptr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 0x20;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        // Resolves the module that contains j.ThisModule, so tokens are looked up in this
        // assembly.
        return typeof(j.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static delegate* managed<void*> ResolveMethodFunctionPointer(
        delegate* managed<void*> methodToken)
    {
        IntPtr methodPointer;
        ModuleHandle module = GetThisModuleHandle();
        // The incoming value is a metadata token, not a callable pointer. It is cast to int,
        // resolved in this module, and replaced by the method's native entry point.
        RuntimeMethodHandle handle = module.ResolveMethodHandle((int)methodToken);
        methodPointer = handle.GetFunctionPointer();

        return (delegate* managed<void*>)methodPointer.ToPointer();
    }

    internal static byte ReverseBits8(byte b)
    {
        byte b_rev = 0;
        // mask walks up from bit 0 while rev_mask walks down from bit 7, and the loop ends when
        // rev_mask shifts to 0 after eight steps. For example, 0x06 (00000110) becomes 0x60
        // (01100000).
        for (byte mask = 1, rev_mask = 128; rev_mask > 0; mask = (byte)(mask<<1), rev_mask = (byte)(rev_mask>>1))
        {
            if ((b & mask) != 0) { b_rev = (byte)(b_rev | rev_mask); }
        }

        return b_rev;
    }

    /// <summary>
    /// Computes a CRC-8 most significant bit first, with polynomial 0x1D, initial value 0 and no
    /// final XOR. Zero length returns 0. For the single byte 0x01, seven shifts reach 0x80, and the
    /// eighth shift drops the top bit and XORs in 0x1D, giving 0x1D.
    /// </summary>
    internal unsafe static byte crc8_sae(byte* data, int length)
    {
        byte crc8_sae_value = 0;
        for (int i = 0; i < length; i++)
        {
            crc8_sae_value ^= *(data + i);

            for (int j = 0; j < 8; j++)
            {
                if ((crc8_sae_value & 0x80) != 0)
                {
                    // The shift drops bit 7 because the value is a byte, and the XOR then applies
                    // the polynomial's low eight bits.
                    crc8_sae_value <<= 1;
                    crc8_sae_value ^= 0x1D;
                }
                else
                {
                    crc8_sae_value <<= 1;
                }
            }
        }
        return crc8_sae_value;
    }

    /// <summary>
    /// Reflected form of crc8_sae: each input byte and the final value are bit-reversed. For the
    /// byte 0x80, the reversed 0x01 yields 0x1D, which reverses to 0xB8.
    /// </summary>
    internal unsafe static byte crc8_sae_r(byte* data, int length)
    {
        byte crc8_sae_value = 0;
        for (int i = 0; i < length; i++)
        {
            byte v = ReverseBits8(*(data + i));
            crc8_sae_value ^= v;

            for (int j = 0; j < 8; j++)
            {
                if ((crc8_sae_value & 0x80) != 0)
                {
                    crc8_sae_value <<= 1;
                    crc8_sae_value ^= 0x1D;
                }
                else
                {
                    crc8_sae_value <<= 1;
                }
            }
        }
        return ReverseBits8(crc8_sae_value);
    }

    /// <summary>
    /// Stores the container pointer in the first four bytes; GetAuxContainer reads it back from the
    /// same place.
    /// </summary>
    internal unsafe static std._Aux_cont *SetAuxContainer(std._Aux_cont *_P0, std._Container_base_aux *_Pcont) {
        *((int *)_P0) = (int)_Pcont;
        return _P0;
    }
    internal unsafe static std._Container_base_aux *GetAuxContainer(std._Aux_cont *_P0) {
        std._Container_base_aux* unnamed = (std._Container_base_aux*)*((int *)_P0);
        return unnamed;
    }
    internal unsafe static std._Container_base_aux *ContainerBaseSelf(std._Container_base_aux *_P0) {
        return _P0;
    }
    internal unsafe static void ReleaseContainerBaseAux(std._Container_base_aux *_P0) {
    }
    internal unsafe static std._Iterator_base_aux *InitIteratorBaseAux(std._Iterator_base_aux *_P0) {
        *((int *)_P0) = (int)0;
        return _P0;
    }
    /// <summary>
    /// Copies the first int stored in the container, not the container's address, into the
    /// iterator.
    /// </summary>
    internal unsafe static void SetIteratorContainer(std._Iterator_base_aux *_P0, std._Container_base_aux *_Pcont) {
        *((int *)_P0) = *((int *)_Pcont);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorBaseAuxEquals(std._Iterator_base_aux *_P0, std._Iterator_base_aux *_Other) {
        // Equality compares only the first 4-byte field of each iterator. The secure variants
        // below use the same rule.
        bool unnamed = (*((int *)_P0) == *((int *)_Other));
        return unnamed;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorBaseAuxIsValid(std._Iterator_base_aux *_P0) {
        bool unnamed = (*((int *)_P0) != 0);
        return unnamed;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SecureIteratorEquals(std._Iterator_base_secure *_P0, std._Iterator_base_secure *_Other) {
        bool unnamed = (*((int *)_P0) == *((int *)_Other));
        return unnamed;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SecureIteratorIsValid(std._Iterator_base_secure *_P0) {
        bool unnamed = (*((int *)_P0) != 0);
        return unnamed;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringLessThan(string _Left, string _Right) {
        // string.CompareTo compares using the current culture. A null _Left throws, while a null
        // _Right counts as smaller, so the result is false.
        return _Left.CompareTo(_Right) < 0;
    }
    /// <summary>
    /// Placement form: the size is ignored and the caller's storage address is returned unchanged.
    /// </summary>
    internal unsafe static void* PlacementNew(uint _P0, void* _P1) {
        void* _Where;
        _Where = _P1;
        return _Where;
    }
    internal unsafe static void delete(void* _P0, void* _P1) {
    }
    internal unsafe static void RegisterFacetAlias(std.locale.facet *_Facptr) {
        RegisterFacet(_Facptr);
    }
    /// <summary>
    /// Sentry teardown is handled by cjh, acting on the sentry's base part.
    /// </summary>
    internal unsafe static void DestroySentry(std.ax.sentry *_P0) {
        cjh((std.ax._Sentry_base*)_P0);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAlwaysTrue() {
        bool unnamed = true;
        return unnamed;
    }
    /// <summary>
    /// This and the next two initializers store their argument as the object's first 4-byte field.
    /// </summary>
    internal unsafe static boost.hm *InitFromCString(boost.hm *_P0, sbyte* v) {
        *((int *)_P0) = (int)v;
        return _P0;
    }
    internal unsafe static boost.hn *InitFromMessage(boost.hn *_P0, sbyte* v) {
        *((int *)_P0) = (int)v;
        return _P0;
    }
    internal unsafe static boost.ho *InitFromInt(boost.ho *_P0, int v) {
        *((int *)_P0) = (int)v;
        return _P0;
    }
    internal unsafe static void ReleaseException(std.exception *_P0) {
    }
    internal unsafe static void ConstructBadWeekday(boost.gregorian.bad_weekday *_P0) {
        // Each bad_* constructor here builds its object as its out_of_range base through ced.
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static boost.gregorian.greg_weekday *InitGregWeekday(boost.gregorian.greg_weekday *_P0, ushort day_of_week_num) {
        // Storage and range handling go through InitWeekdayValue. Days, years and months below
        // follow the same pattern.
        InitWeekdayValue((boost.CV.ir*)_P0, (ushort)day_of_week_num);
        return _P0;
    }
    internal unsafe static void ConstructBadDayOfYear(boost.gregorian.bad_day_of_year *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static void ConstructBadDayOfMonth(boost.gregorian.bad_day_of_month *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static boost.gregorian.greg_day *InitGregDay(boost.gregorian.greg_day *_P0, ushort day_of_month) {
        InitDayValue((boost.CV.iu*)_P0, (ushort)day_of_month);
        return _P0;
    }
    internal unsafe static ushort GetGregDayValue(boost.gregorian.greg_day *_P0) {
        // The day value is the ushort at offset 0, written by InitDayValue.
        return (*((ushort*)_P0));
    }
    internal unsafe static void ConstructBadYear(boost.gregorian.bad_year *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static boost.gregorian.greg_year *InitGregYear(boost.gregorian.greg_year *_P0, ushort year) {
        InitYearValue((boost.CV.iv*)_P0, (ushort)year);
        return _P0;
    }
    internal unsafe static ushort GetGregYearValue(boost.gregorian.greg_year *_P0) {
        return (*((ushort*)_P0));
    }
    internal unsafe static boost.detail.shared_count *InitSharedCount(boost.detail.shared_count *_P0) {
        *((int*)_P0) = 0;
        return _P0;
    }
    internal unsafe static void ReleaseSharedCount(boost.detail.shared_count *_P0) {
        // Calls chl on the counted base only when a counter pointer is present; a zero field means
        // nothing is shared.
        if (*((int*)_P0) != 0) { chl((boost.detail.sp_counted_base*)*((int*)_P0)); }
    }
    [SpecialName]
    internal unsafe static boost.detail.shared_count *AssignSharedCount(boost.detail.shared_count *_P0, boost.detail.shared_count *r) {
        *((int*)_P0) = *((int*)r);
        if (*((int*)_P0) != 0) { chk((boost.detail.sp_counted_base*)*((int*)_P0)); }
        return _P0;
    }
    internal unsafe static void SwapSharedCount(boost.detail.shared_count *_P0, boost.detail.shared_count *_Right) {
        // Exchanges only the counter pointers, using a temporary; no count is touched.
        boost.detail.sp_counted_base* base__=(boost.detail.sp_counted_base*)*((int*)_Right);
        *((int*)_Right) = *((int*)_P0);
        *((int*)_P0) = (int)(base__);
    }
    [SpecialName]
    internal unsafe static boost.detail.weak_count *AssignWeakCount(boost.detail.weak_count *_P0, boost.detail.weak_count *r) {
        *((int*)_P0) = *((int*)r);
        // Weak assignment copies the pointer and calls chm instead of chk.
        if (*((int*)_P0) != 0) { chm((boost.detail.sp_counted_base*)*((int*)_P0)); }
        return _P0;
    }
    internal unsafe static void ConstructBadWeakPtr(boost.bad_weak_ptr *_P0) {
        eng((std.exception*)_P0);
    }
    internal static void DisposeSpAnyPointers(boost.detail.sp_any_pointer _P0, boost.detail.sp_any_pointer _P1, boost.detail.sp_any_pointer _P2) {
    }
    internal unsafe static void ConstructBadMonth(boost.gregorian.bad_month *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static boost.gregorian.greg_month *InitGregMonth(boost.gregorian.greg_month *_P0, boost.date_time.months_of_year theMonth) {
        // The month enum is passed on as its numeric ushort value.
        InitMonthValue((boost.CV.ix*)_P0, (ushort)(ushort)theMonth);
        return _P0;
    }
    internal unsafe static boost.gregorian.greg_month *InitGregMonthFromValue(boost.gregorian.greg_month *_P0, ushort theMonth) {
        InitMonthValue((boost.CV.ix*)_P0, (ushort)theMonth);
        return _P0;
    }
    internal unsafe static ushort GetGregMonthValue(boost.gregorian.greg_month *_P0) {
        return (*((ushort*)_P0));
    }
    internal unsafe static boost.gregorian.date_duration *InitDateDurationFromDays(boost.gregorian.date_duration *_P0, boost.date_time.fg day_count) {
        cju((boost.date_time.iy*)_P0, (boost.date_time.fg)day_count);
        return _P0;
    }
    internal unsafe static boost.gregorian.date_duration *InitDateDurationFromSpecial(boost.gregorian.date_duration *_P0, boost.date_time.special_values sv) {
        SetDurationSpecialValues((boost.date_time.iy*)_P0, (boost.date_time.special_values)sv);
        return _P0;
    }
    [SpecialName]
    internal unsafe static boost.gregorian.date_duration *AssignDateDuration(boost.gregorian.date_duration *_P0, boost.gregorian.date_duration *other) {
        // Assignment reuses cju with the source duration.
        cju((boost.date_time.iy*)_P0, (boost.date_time.iy*)other);
        return _P0;
    }
    internal unsafe static boost.gregorian.date *InitDateFromYmd(boost.gregorian.date *_P0, boost.date_time.gl *ymd) {
        SetDateFromYmd((boost.date_time.iz*)_P0, (boost.date_time.gl *)ymd);
        return _P0;
    }
    internal unsafe static boost.gregorian.date *InitDateFromRhs(boost.gregorian.date *_P0, boost.date_time.fh rhs) {
        cjx((boost.date_time.iz*)_P0, (boost.date_time.fh)rhs);
        return _P0;
    }
    internal unsafe static uint GetDateRawValue(boost.gregorian.date *_P0) {
        // Returns the date's raw 32-bit encoded form at offset 0, without decoding it.
        uint unnamed = (*((uint*)_P0));
        return unnamed;
    }
    internal unsafe static boost.posix_time.time_duration *InitTimeDuration(boost.posix_time.time_duration *_P0, int hour, int min, int sec, long fs) {
        // The hours, minutes, seconds and fractional part are forwarded unchanged to ckg, which
        // builds the duration.
        ckg((boost.date_time.ja*)_P0, (int)hour, (int)min, (int)sec, (long)fs);
        return _P0;
    }
    internal unsafe static boost.posix_time.time_duration *InitTimeDurationFromSpecial(boost.posix_time.time_duration *_P0, boost.date_time.special_values sv) {
        ckg((boost.date_time.ja*)_P0, (boost.date_time.special_values)sv);
        return _P0;
    }
    internal unsafe static boost.posix_time.time_duration *InitTimeDurationFromTicks(boost.posix_time.time_duration *_P0, boost.date_time.fk tick_count) {
        ckg((boost.date_time.ja*)_P0, (boost.date_time.fk)tick_count);
        return _P0;
    }
    internal unsafe static boost.posix_time.ptime *InitPtime(boost.posix_time.ptime *_P0, boost.date_time.hq *rhs) {
        ckl((boost.date_time.jb*)_P0, (boost.date_time.hq *)rhs);
        return _P0;
    }
    internal unsafe static boost.posix_time.ptime *InitPtimeFromSpecial(boost.posix_time.ptime *_P0, boost.date_time.special_values sv) {
        ckl((boost.date_time.jb*)_P0, (boost.date_time.special_values)sv);
        return _P0;
    }
    internal unsafe static boost.io.ios_flags_saver *InitIosFlagsSaver(boost.io.ios_flags_saver *_P0, std.ios_base *s) {
        *((int *)_P0) = (int)s;
        *((int*)((byte*)_P0 + 4)) = eom(s);
        return _P0;
    }
    internal unsafe static void ReleaseIosFlagsSaver(boost.io.ios_flags_saver *_P0) {
        RestoreIosFlags(_P0);
    }
    internal unsafe static void RestoreIosFlags(boost.io.ios_flags_saver* _P0)
    {
        eom(*((std.ios_base**)_P0), *((int*)(((byte*)_P0)+4)));
    }
    internal unsafe static uint GetCStringLength(sbyte* s) {
        uint length = strlen(s);
        return length;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsCStringValid(sbyte* _P0) {
        // The input is never read; the result is always true.
        bool tmpResult;
        tmpResult = true;
        return tmpResult;
    }
    internal unsafe static boost.posix_time.hours *InitHours(boost.posix_time.hours *_P0, int h) {
        // Builds h hours with zero minutes, seconds and fraction; InitSeconds below sets only the
        // seconds part.
        InitTimeDuration((boost.posix_time.time_duration*)_P0, (int)h, (int)0, (int)0, (long)0);
        return _P0;
    }
    internal unsafe static boost.posix_time.seconds *InitSeconds(boost.posix_time.seconds *_P0, int s) {
        InitTimeDuration((boost.posix_time.time_duration*)_P0, (int)0, (int)0, (int)s, (long)0);
        return _P0;
    }
    [SpecialName]
    internal unsafe static boost.posix_time.time_duration *AssignTimeDuration(boost.posix_time.time_duration *_P0, boost.posix_time.time_duration *rhs) {
        ckg((boost.date_time.ja*)_P0, (boost.date_time.ja*)rhs);
        return _P0;
    }
    internal unsafe static void ConstructBadOffset(boost.local_time.bad_offset *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static void ConstructBadAdjustment(boost.local_time.bad_adjustment *_P0) {
        ced((std.out_of_range*)_P0);
    }
    internal unsafe static void ReleaseSharedPtrCount(boost.hu *_P0) {
        // Shared pointer layout is the object pointer at offset 0 and the shared count at offset
        // 4.
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)_P0 + 4));
    }
    [SpecialName]
    internal unsafe static boost.hu *AssignSharedPtr(boost.hu *_P0, boost.hu *r) {
        *((int*)_P0) = *((int*)r);
        // The object pointer is copied first, then the count is assigned through
        // AssignSharedCount, which calls chk on it.
        AssignSharedCount((boost.detail.shared_count*)((byte*)_P0 + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return _P0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSentryOk(std.ax.sentry *_P0) {
        // The sentry's ok state is the byte at offset 4; any nonzero value counts as ok.
        bool unnamed = (*((byte*)_P0 + 4) != 0);
        return unnamed;
    }
    internal unsafe static int GetDayCount(boost.date_time.fg *_P0) {
        int unnamed = (*((int*)_P0));
        return unnamed;
    }
    internal unsafe static long GetTickCount(boost.date_time.fk *_P0) {
        long unnamed = (*((long*)_P0));
        return unnamed;
    }
    internal unsafe static boost.exception_detail.iq *InitErrorInfoRef(boost.exception_detail.iq *_P0) {
        *((int *)_P0) = (int)0;
        return _P0;
    }
    internal unsafe static void ReleaseErrorInfo(boost.exception_detail.iq *_P0) {
        cmd(_P0);
    }
    internal unsafe static boost.exception_detail.iq *AssignErrorInfo(boost.exception_detail.iq *_P0, boost.exception_detail.iq *x) {
        {
            // The container pointer held in x's first field is handed to cmc for _P0.
            cmc(_P0, (boost.exception_detail.error_info_container *)(*((int*)x)));
        }
        boost.exception_detail.iq* unnamed = _P0;
        return unnamed;
    }
    internal unsafe static boost.exception_detail.error_info_container *GetErrorInfoContainer(boost.exception_detail.iq *_P0) {
        boost.exception_detail.error_info_container* unnamed = (boost.exception_detail.error_info_container*)*((int*)_P0);
        return unnamed;
    }
    internal unsafe static boost.CV.ir *InitWeekdayValue(boost.CV.ir *_P0, ushort value) {
        *((ushort*)_P0) = (ushort)((ushort)cme());
        cmf(_P0, (ushort)value);
        return _P0;
    }
    internal unsafe static ushort GetWeekdayValue(boost.CV.ir *_P0) {
        ushort unnamed = (*((ushort*)_P0));
        return unnamed;
    }
    internal unsafe static boost.CV.iu *InitDayValue(boost.CV.iu *_P0, ushort value) {
        *((ushort*)_P0) = (ushort)((ushort)cmg());
        cmh(_P0, (ushort)value);
        return _P0;
    }
    internal unsafe static boost.CV.iv *InitYearValue(boost.CV.iv *_P0, ushort value) {
        *((ushort*)_P0) = (ushort)((ushort)cmi());
        cmj(_P0, (ushort)value);
        return _P0;
    }
    internal unsafe static boost.CV.ix *InitMonthValue(boost.CV.ix *_P0, ushort value) {
        *((ushort*)_P0) = (ushort)((ushort)cmk());
        cml(_P0, (ushort)value);
        return _P0;
    }
    internal unsafe static boost.date_time.fh *InitDateFromSpecialValues(boost.date_time.fh *_P0, boost.date_time.special_values sv) {
        boost.date_time.fh* unnamed;
        // Each special value goes to its own helper. Any unlisted value falls to cmp, the same
        // helper used for not_a_date_time.
        switch(sv) {
            case boost.date_time.special_values.not_a_date_time:
                cmp(_P0);
                unnamed = _P0;
                break;
            case boost.date_time.special_values.neg_infin:
                cmo(_P0);
                unnamed = _P0;
                break;
            case boost.date_time.special_values.pos_infin:
                cmn(_P0);
                unnamed = _P0;
                break;
            case boost.date_time.special_values.min_date_time:
                cmr(_P0);
                unnamed = _P0;
                break;
            case boost.date_time.special_values.max_date_time:
                cmq(_P0);
                unnamed = _P0;
                break;
            default:
                cmp(_P0);
                unnamed = _P0;
                break;
        }
        return unnamed;
    }
    internal unsafe static boost.date_time.iy *SetDurationSpecialValues(boost.date_time.iy *_P0, boost.date_time.special_values sv) {
        cly((boost.date_time.fg*)_P0, (boost.date_time.special_values)sv);
        return _P0;
    }
    internal unsafe static int GetDurationDayCount(boost.date_time.iy *_P0) {
        // The stored day count is read as its own type and converted through cib.
        return cib(*((boost.date_time.fg*)_P0));
    }
    internal unsafe static boost.date_time.iz *SetDateFromYmd(boost.date_time.iz *_P0, boost.date_time.gl *ymd) {
        *((int*)_P0) = (int)cuz((boost.date_time.gl *)ymd);
        return _P0;
    }
    internal unsafe static boost.date_time.gl *GetYmdFromDate(boost.date_time.iz *_P0, boost.date_time.gl *Result) {
        // Unpacks the stored uint into the caller-provided Result and returns that same pointer.
        cva((boost.date_time.gl *)Result, (uint)(*((uint*)_P0)));
        boost.date_time.gl* unnamed=Result;
        return unnamed;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDateSpecial(boost.date_time.iz *_P0) {
        // A date counts as special when either cmv or cmw reports it.
        bool unnamed = (cmv(_P0) || cmw(_P0));
        return unnamed;
    }
    internal unsafe static boost.date_time.special_values GetDateSpecialValue(boost.date_time.iz *_P0) {
        // The raw uint is mapped back to a special_values entry by cms.
        boost.date_time.special_values unnamed = cms((uint)(*((uint*)_P0)));
        return unnamed;
    }
    internal unsafe static boost.CV.hp *InitHpValue(boost.CV.hp *_P0, ushort value) {
        *((ushort*)_P0) = (ushort)((ushort)cmy());
        cmz(_P0, (ushort)value);
        return _P0;
    }
    internal unsafe static ushort GetHpValue(boost.CV.hp *_P0) {
        ushort unnamed = (*((ushort*)_P0));
        return unnamed;
    }
}
