namespace Windows.Win32
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IMFVirtualCamera_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetItem"/>
        public static unsafe void GetItem(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, ref Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged pValue)
        {
            fixed (Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue2 = &pValue)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetItem(guidKey2, pValue2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetItem"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetItem(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetItem(guidKey2, null);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetItemType"/>
        public static unsafe void GetItemType(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE pType)
        {
            fixed (Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTE_TYPE* pType2 = &pType)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetItemType(guidKey2, pType2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.CompareItem"/>
        public static unsafe void CompareItem(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, out Windows.Win32.Foundation.BOOL pbResult)
        {
            fixed (Windows.Win32.Foundation.BOOL* pbResult2 = &pbResult)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.CompareItem(guidKey2, in Value, pbResult2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.Compare"/>
        public static unsafe void Compare(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, [global::System.Runtime.InteropServices.OptionalAttribute] Windows.Win32.Media.MediaFoundation.IMFAttributes? pTheirs, Windows.Win32.Media.MediaFoundation.MF_ATTRIBUTES_MATCH_TYPE MatchType, out Windows.Win32.Foundation.BOOL pbResult)
        {
            fixed (Windows.Win32.Foundation.BOOL* pbResult2 = &pbResult)
            {
                @this.Compare(pTheirs, MatchType, pbResult2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetUINT32"/>
        public static unsafe void GetUINT32(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out uint punValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetUINT32(guidKey2, out punValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetUINT64"/>
        public static unsafe void GetUINT64(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out ulong punValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetUINT64(guidKey2, out punValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetDouble"/>
        public static unsafe void GetDouble(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out double pfValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetDouble(guidKey2, out pfValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetGUID"/>
        public static unsafe void GetGUID(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out global::System.Guid pguidValue)
        {
            fixed (global::System.Guid* pguidValue2 = &pguidValue)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetGUID(guidKey2, pguidValue2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetStringLength"/>
        public static unsafe void GetStringLength(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out uint pcchLength)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetStringLength(guidKey2, out pcchLength);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetString"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetString(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, global::System.Span<char> pwszValue, ref uint pcchLength)
        {
            fixed (uint* pcchLength2 = &pcchLength)
            {
                fixed (char* pwszValue2 = &pwszValue.GetPinnableReference())
                {
                    fixed (global::System.Guid* guidKey2 = &guidKey)
                    {
                        @this.GetString(guidKey2, pwszValue2, (uint)pwszValue.Length, pcchLength2);
                    }
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetString"/>
        public static unsafe void GetString(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, global::System.Span<char> pwszValue)
        {
            fixed (char* pwszValue2 = &pwszValue.GetPinnableReference())
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetString(guidKey2, pwszValue2, (uint)pwszValue.Length, null);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetAllocatedString"/>
        public static unsafe void GetAllocatedString(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out Windows.Win32.Foundation.PWSTR ppwszValue, out uint pcchLength)
        {
            fixed (Windows.Win32.Foundation.PWSTR* ppwszValue2 = &ppwszValue)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetAllocatedString(guidKey2, ppwszValue2, out pcchLength);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetBlobSize"/>
        public static unsafe void GetBlobSize(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out uint pcbBlobSize)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetBlobSize(guidKey2, out pcbBlobSize);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetBlob"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetBlob(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, byte[] pBuf, ref uint pcbBlobSize)
        {
            fixed (uint* pcbBlobSize2 = &pcbBlobSize)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.GetBlob(guidKey2, pBuf, (uint)(pBuf?.Length ?? 0), pcbBlobSize2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetBlob"/>
        public static unsafe void GetBlob(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, byte[] pBuf)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetBlob(guidKey2, pBuf, (uint)(pBuf?.Length ?? 0), null);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetAllocatedBlob"/>
        public static unsafe void GetAllocatedBlob(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, byte** ppBuf, out uint pcbSize)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.GetAllocatedBlob(guidKey2, ppBuf, out pcbSize);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetUnknown"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetUnknown<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembersAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, out T ppv) where T : class
        {
            void* ppv2 = default;
            try
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    global::System.Guid temp0 = ComOrWinRTObjectMarshaller.GetIID<T>();
                    @this.GetUnknown(guidKey2, &temp0, out ppv2);
                    ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppv2);
                }
            }
            finally
            {
                if ((nuint)ppv2 != 0)
                    global::System.Runtime.InteropServices.Marshal.Release((nint)ppv2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetItem"/>
        public static unsafe void SetItem(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetItem(guidKey2, in Value);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.DeleteItem"/>
        public static unsafe void DeleteItem(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.DeleteItem(guidKey2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetUINT32"/>
        public static unsafe void SetUINT32(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, uint unValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetUINT32(guidKey2, unValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetUINT64"/>
        public static unsafe void SetUINT64(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, ulong unValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetUINT64(guidKey2, unValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetDouble"/>
        public static unsafe void SetDouble(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, double fValue)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetDouble(guidKey2, fValue);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetGUID"/>
        public static unsafe void SetGUID(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, in global::System.Guid guidValue)
        {
            fixed (global::System.Guid* guidValue2 = &guidValue)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.SetGUID(guidKey2, guidValue2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetString"/>
        public static unsafe void SetString(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, string wszValue)
        {
            fixed (char* wszValue2 = wszValue)
            {
                fixed (global::System.Guid* guidKey2 = &guidKey)
                {
                    @this.SetString(guidKey2, wszValue2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetBlob"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void SetBlob(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, byte[]? pBuf)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetBlob(guidKey2, pBuf, (uint)(pBuf?.Length ?? 0));
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SetUnknown"/>
        public static unsafe void SetUnknown(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid guidKey, object pUnknown)
        {
            fixed (global::System.Guid* guidKey2 = &guidKey)
            {
                @this.SetUnknown(guidKey2, pUnknown);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetItemByIndex"/>
        public static unsafe void GetItemByIndex(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, uint unIndex, out global::System.Guid pguidKey, ref Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged pValue)
        {
            fixed (Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue2 = &pValue)
            {
                fixed (global::System.Guid* pguidKey2 = &pguidKey)
                {
                    @this.GetItemByIndex(unIndex, pguidKey2, pValue2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.GetItemByIndex"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetItemByIndex(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, uint unIndex, out global::System.Guid pguidKey)
        {
            fixed (global::System.Guid* pguidKey2 = &pguidKey)
            {
                @this.GetItemByIndex(unIndex, pguidKey2, null);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.AddDeviceSourceInfo"/>
        public static unsafe void AddDeviceSourceInfo(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, string DeviceSourceInfo)
        {
            fixed (char* DeviceSourceInfo2 = DeviceSourceInfo)
            {
                @this.AddDeviceSourceInfo(DeviceSourceInfo2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.AddProperty"/>
        public static unsafe void AddProperty(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in Windows.Win32.Foundation.DEVPROPKEY pKey, Windows.Win32.Devices.Properties.DEVPROPTYPE Type, in byte pbData, uint cbData)
        {
            fixed (Windows.Win32.Foundation.DEVPROPKEY* pKey2 = &pKey)
            {
                @this.AddProperty(pKey2, Type, in pbData, cbData);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.AddRegistryEntry"/>
        public static unsafe void AddRegistryEntry(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, string EntryName, [global::System.Runtime.InteropServices.OptionalAttribute] string? SubkeyPath, uint dwRegType, in byte pbData, uint cbData)
        {
            fixed (char* SubkeyPath2 = SubkeyPath)
            {
                fixed (char* EntryName2 = EntryName)
                {
                    @this.AddRegistryEntry(EntryName2, SubkeyPath2, dwRegType, in pbData, cbData);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.SendCameraProperty"/>
        public static unsafe void SendCameraProperty(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid propertySet, uint propertyId, uint propertyFlags, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> propertyPayload, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<byte> data, out uint dataWritten)
        {
            fixed (byte* data2 = &data.GetPinnableReference())
            {
                fixed (byte* propertyPayload2 = &propertyPayload.GetPinnableReference())
                {
                    fixed (global::System.Guid* propertySet2 = &propertySet)
                    {
                        @this.SendCameraProperty(propertySet2, propertyId, propertyFlags, propertyPayload2, (uint)propertyPayload.Length, data2, (uint)data.Length, out dataWritten);
                    }
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.CreateSyncEvent"/>
        public static unsafe void CreateSyncEvent(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid kseventSet, uint kseventId, uint kseventFlags, global::System.Runtime.InteropServices.SafeHandle eventHandle, out Windows.Win32.Media.MediaFoundation.IMFCameraSyncObject cameraSyncObject)
        {
            bool eventHandle_gotRef = false;
            try
            {
                fixed (global::System.Guid* kseventSet2 = &kseventSet)
                {
                    Windows.Win32.Foundation.HANDLE eventHandle_local;
                    if (eventHandle is not null)
                    {
                        eventHandle.DangerousAddRef(ref eventHandle_gotRef);
                        eventHandle_local = (Windows.Win32.Foundation.HANDLE)eventHandle.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException(nameof(eventHandle));
                    }

                    @this.CreateSyncEvent(kseventSet2, kseventId, kseventFlags, eventHandle_local, out cameraSyncObject);
                }
            }
            finally
            {
                if (eventHandle_gotRef)
                {
                    eventHandle.DangerousRelease();
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFVirtualCamera.CreateSyncSemaphore"/>
        public static unsafe void CreateSyncSemaphore(this Windows.Win32.Media.MediaFoundation.IMFVirtualCamera @this, in global::System.Guid kseventSet, uint kseventId, uint kseventFlags, global::System.Runtime.InteropServices.SafeHandle semaphoreHandle, int semaphoreAdjustment, out Windows.Win32.Media.MediaFoundation.IMFCameraSyncObject cameraSyncObject)
        {
            bool semaphoreHandle_gotRef = false;
            try
            {
                fixed (global::System.Guid* kseventSet2 = &kseventSet)
                {
                    Windows.Win32.Foundation.HANDLE semaphoreHandle_local;
                    if (semaphoreHandle is not null)
                    {
                        semaphoreHandle.DangerousAddRef(ref semaphoreHandle_gotRef);
                        semaphoreHandle_local = (Windows.Win32.Foundation.HANDLE)semaphoreHandle.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException(nameof(semaphoreHandle));
                    }

                    @this.CreateSyncSemaphore(kseventSet2, kseventId, kseventFlags, semaphoreHandle_local, semaphoreAdjustment, out cameraSyncObject);
                }
            }
            finally
            {
                if (semaphoreHandle_gotRef)
                {
                    semaphoreHandle.DangerousRelease();
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IMFWorkQueueServicesEx_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx.GetTopologyWorkQueueMMCSSClass"/>
        public static unsafe void GetTopologyWorkQueueMMCSSClass(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx @this, uint dwTopologyWorkQueueId, global::System.Span<char> pwszClass, ref uint pcchClass)
        {
            fixed (char* pwszClass2 = &pwszClass.GetPinnableReference())
            {
                @this.GetTopologyWorkQueueMMCSSClass(dwTopologyWorkQueueId, pwszClass2, ref pcchClass);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx.BeginRegisterPlatformWorkQueueWithMMCSS"/>
        public static unsafe void BeginRegisterPlatformWorkQueueWithMMCSS(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx @this, uint dwPlatformWorkQueue, string wszClass, uint dwTaskId, Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, object pState)
        {
            fixed (char* wszClass2 = wszClass)
            {
                @this.BeginRegisterPlatformWorkQueueWithMMCSS(dwPlatformWorkQueue, wszClass2, dwTaskId, pCallback, pState);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx.GetPlaftormWorkQueueMMCSSClass"/>
        public static unsafe void GetPlaftormWorkQueueMMCSSClass(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx @this, uint dwPlatformWorkQueueId, global::System.Span<char> pwszClass, ref uint pcchClass)
        {
            fixed (char* pwszClass2 = &pwszClass.GetPinnableReference())
            {
                @this.GetPlaftormWorkQueueMMCSSClass(dwPlatformWorkQueueId, pwszClass2, ref pcchClass);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx.BeginRegisterPlatformWorkQueueWithMMCSSEx"/>
        public static unsafe void BeginRegisterPlatformWorkQueueWithMMCSSEx(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServicesEx @this, uint dwPlatformWorkQueue, string wszClass, uint dwTaskId, int lPriority, Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, object pState)
        {
            fixed (char* wszClass2 = wszClass)
            {
                @this.BeginRegisterPlatformWorkQueueWithMMCSSEx(dwPlatformWorkQueue, wszClass2, dwTaskId, lPriority, pCallback, pState);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IMFWorkQueueServices_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices.GetTopologyWorkQueueMMCSSClass"/>
        public static unsafe void GetTopologyWorkQueueMMCSSClass(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices @this, uint dwTopologyWorkQueueId, global::System.Span<char> pwszClass, ref uint pcchClass)
        {
            fixed (char* pwszClass2 = &pwszClass.GetPinnableReference())
            {
                @this.GetTopologyWorkQueueMMCSSClass(dwTopologyWorkQueueId, pwszClass2, ref pcchClass);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices.BeginRegisterPlatformWorkQueueWithMMCSS"/>
        public static unsafe void BeginRegisterPlatformWorkQueueWithMMCSS(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices @this, uint dwPlatformWorkQueue, string wszClass, uint dwTaskId, Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, object pState)
        {
            fixed (char* wszClass2 = wszClass)
            {
                @this.BeginRegisterPlatformWorkQueueWithMMCSS(dwPlatformWorkQueue, wszClass2, dwTaskId, pCallback, pState);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices.GetPlaftormWorkQueueMMCSSClass"/>
        public static unsafe void GetPlaftormWorkQueueMMCSSClass(this Windows.Win32.Media.MediaFoundation.IMFWorkQueueServices @this, uint dwPlatformWorkQueueId, global::System.Span<char> pwszClass, ref uint pcchClass)
        {
            fixed (char* pwszClass2 = &pwszClass.GetPinnableReference())
            {
                @this.GetPlaftormWorkQueueMMCSSClass(dwPlatformWorkQueueId, pwszClass2, ref pcchClass);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IOPMVideoOutput_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IOPMVideoOutput.StartInitialization"/>
        public static unsafe void StartInitialization(this Windows.Win32.Media.MediaFoundation.IOPMVideoOutput @this, out Windows.Win32.Media.MediaFoundation.OPM_RANDOM_NUMBER prnRandomNumber, out byte* ppbCertificate, out uint pulCertificateLength)
        {
            fixed (byte** ppbCertificate2 = &ppbCertificate)
            {
                fixed (Windows.Win32.Media.MediaFoundation.OPM_RANDOM_NUMBER* prnRandomNumber2 = &prnRandomNumber)
                {
                    @this.StartInitialization(prnRandomNumber2, ppbCertificate2, out pulCertificateLength);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IOPMVideoOutput.FinishInitialization"/>
        public static unsafe void FinishInitialization(this Windows.Win32.Media.MediaFoundation.IOPMVideoOutput @this, in Windows.Win32.Media.MediaFoundation.OPM_ENCRYPTED_INITIALIZATION_PARAMETERS pParameters)
        {
            fixed (Windows.Win32.Media.MediaFoundation.OPM_ENCRYPTED_INITIALIZATION_PARAMETERS* pParameters2 = &pParameters)
            {
                @this.FinishInitialization(pParameters2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IOPMVideoOutput.GetInformation"/>
        public static unsafe void GetInformation(this Windows.Win32.Media.MediaFoundation.IOPMVideoOutput @this, in Windows.Win32.Media.MediaFoundation.OPM_GET_INFO_PARAMETERS pParameters, out Windows.Win32.Media.MediaFoundation.OPM_REQUESTED_INFORMATION pRequestedInformation)
        {
            fixed (Windows.Win32.Media.MediaFoundation.OPM_REQUESTED_INFORMATION* pRequestedInformation2 = &pRequestedInformation)
            {
                fixed (Windows.Win32.Media.MediaFoundation.OPM_GET_INFO_PARAMETERS* pParameters2 = &pParameters)
                {
                    @this.GetInformation(pParameters2, pRequestedInformation2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IOPMVideoOutput.COPPCompatibleGetInformation"/>
        public static unsafe void COPPCompatibleGetInformation(this Windows.Win32.Media.MediaFoundation.IOPMVideoOutput @this, in Windows.Win32.Media.MediaFoundation.OPM_COPP_COMPATIBLE_GET_INFO_PARAMETERS pParameters, out Windows.Win32.Media.MediaFoundation.OPM_REQUESTED_INFORMATION pRequestedInformation)
        {
            fixed (Windows.Win32.Media.MediaFoundation.OPM_REQUESTED_INFORMATION* pRequestedInformation2 = &pRequestedInformation)
            {
                fixed (Windows.Win32.Media.MediaFoundation.OPM_COPP_COMPATIBLE_GET_INFO_PARAMETERS* pParameters2 = &pParameters)
                {
                    @this.COPPCompatibleGetInformation(pParameters2, pRequestedInformation2);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IOPMVideoOutput.Configure"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void Configure(this Windows.Win32.Media.MediaFoundation.IOPMVideoOutput @this, in Windows.Win32.Media.MediaFoundation.OPM_CONFIGURE_PARAMETERS pParameters, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.ReadOnlySpan<byte> pbAdditionalParameters)
        {
            fixed (byte* pbAdditionalParameters2 = &pbAdditionalParameters.GetPinnableReference())
            {
                fixed (Windows.Win32.Media.MediaFoundation.OPM_CONFIGURE_PARAMETERS* pParameters2 = &pParameters)
                {
                    @this.Configure(pParameters2, (uint)pbAdditionalParameters.Length, pbAdditionalParameters2);
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IPlayToControlWithCapabilities_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IPlayToControlWithCapabilities.GetCapabilities"/>
        public static unsafe void GetCapabilities(this Windows.Win32.Media.MediaFoundation.IPlayToControlWithCapabilities @this, out Windows.Win32.Media.MediaFoundation.PLAYTO_SOURCE_CREATEFLAGS pCapabilities)
        {
            fixed (Windows.Win32.Media.MediaFoundation.PLAYTO_SOURCE_CREATEFLAGS* pCapabilities2 = &pCapabilities)
            {
                @this.GetCapabilities(pCapabilities2);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_ITocEntry_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.SetTitle"/>
        public static unsafe void SetTitle(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, string pwszTitle)
        {
            fixed (char* pwszTitle2 = pwszTitle)
            {
                @this.SetTitle(pwszTitle2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.GetTitle"/>
        public static unsafe void GetTitle(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, ref ushort pwTitleSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<char> pwszTitle)
        {
            fixed (char* pwszTitle2 = &pwszTitle.GetPinnableReference())
            {
                @this.GetTitle(ref pwTitleSize, pwszTitle2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.SetDescriptor"/>
        public static unsafe void SetDescriptor(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, ref Windows.Win32.Media.MediaFoundation.TOC_ENTRY_DESCRIPTOR pDescriptor)
        {
            fixed (Windows.Win32.Media.MediaFoundation.TOC_ENTRY_DESCRIPTOR* pDescriptor2 = &pDescriptor)
            {
                @this.SetDescriptor(pDescriptor2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.GetDescriptor"/>
        public static unsafe void GetDescriptor(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, ref Windows.Win32.Media.MediaFoundation.TOC_ENTRY_DESCRIPTOR pDescriptor)
        {
            fixed (Windows.Win32.Media.MediaFoundation.TOC_ENTRY_DESCRIPTOR* pDescriptor2 = &pDescriptor)
            {
                @this.GetDescriptor(pDescriptor2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.SetDescriptionData"/>
        public static unsafe void SetDescriptionData(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, uint dwDescriptionDataSize, ref byte pbtDescriptionData, ref global::System.Guid pguidType)
        {
            fixed (global::System.Guid* pguidType2 = &pguidType)
            {
                @this.SetDescriptionData(dwDescriptionDataSize, ref pbtDescriptionData, pguidType2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocEntry.GetDescriptionData"/>
        public static unsafe void GetDescriptionData(this Windows.Win32.Media.MediaFoundation.ITocEntry @this, ref uint pdwDescriptionDataSize, ref byte pbtDescriptionData, ref global::System.Guid pGuidType)
        {
            fixed (global::System.Guid* pGuidType2 = &pGuidType)
            {
                @this.GetDescriptionData(ref pdwDescriptionDataSize, ref pbtDescriptionData, pGuidType2);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_ITocParser_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.ITocParser.Init"/>
        public static unsafe void Init(this Windows.Win32.Media.MediaFoundation.ITocParser @this, string pwszFileName)
        {
            fixed (char* pwszFileName2 = pwszFileName)
            {
                @this.Init(pwszFileName2);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IToc_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IToc.SetDescriptor"/>
        public static unsafe void SetDescriptor(this Windows.Win32.Media.MediaFoundation.IToc @this, ref Windows.Win32.Media.MediaFoundation.TOC_DESCRIPTOR pDescriptor)
        {
            fixed (Windows.Win32.Media.MediaFoundation.TOC_DESCRIPTOR* pDescriptor2 = &pDescriptor)
            {
                @this.SetDescriptor(pDescriptor2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IToc.GetDescriptor"/>
        public static unsafe void GetDescriptor(this Windows.Win32.Media.MediaFoundation.IToc @this, ref Windows.Win32.Media.MediaFoundation.TOC_DESCRIPTOR pDescriptor)
        {
            fixed (Windows.Win32.Media.MediaFoundation.TOC_DESCRIPTOR* pDescriptor2 = &pDescriptor)
            {
                @this.GetDescriptor(pDescriptor2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IToc.SetDescription"/>
        public static unsafe void SetDescription(this Windows.Win32.Media.MediaFoundation.IToc @this, string pwszDescription)
        {
            fixed (char* pwszDescription2 = pwszDescription)
            {
                @this.SetDescription(pwszDescription2);
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IToc.GetDescription"/>
        public static unsafe void GetDescription(this Windows.Win32.Media.MediaFoundation.IToc @this, ref ushort pwDescriptionSize, [global::System.Runtime.InteropServices.OptionalAttribute] global::System.Span<char> pwszDescription)
        {
            fixed (char* pwszDescription2 = &pwszDescription.GetPinnableReference())
            {
                @this.GetDescription(ref pwDescriptionSize, pwszDescription2);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IValidateBinding_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IValidateBinding.GetIdentifier"/>
        [global::System.Runtime.CompilerServices.OverloadResolutionPriorityAttribute(1)]
        public static unsafe void GetIdentifier(this Windows.Win32.Media.MediaFoundation.IValidateBinding @this, global::System.Guid guidLicensorID, byte[]? pbEphemeron, out byte* ppbBlobValidationID, out uint pcbBlobSize)
        {
            fixed (byte** ppbBlobValidationID2 = &ppbBlobValidationID)
            {
                @this.GetIdentifier(guidLicensorID, pbEphemeron, (uint)(pbEphemeron?.Length ?? 0), ppbBlobValidationID2, out pcbBlobSize);
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public static class Media_MediaFoundation_IWMCodecProps_Extensions
    {
        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IWMCodecProps.GetFormatProp"/>
        public static unsafe void GetFormatProp(this Windows.Win32.Media.MediaFoundation.IWMCodecProps @this, ref Windows.Win32.Media.DxMediaObjects.DMO_MEDIA_TYPE pmt, string pszName, ref Windows.Win32.Media.MediaFoundation.WMT_PROP_DATATYPE pType, ref byte pValue, ref uint pdwSize)
        {
            fixed (Windows.Win32.Media.MediaFoundation.WMT_PROP_DATATYPE* pType2 = &pType)
            {
                fixed (char* pszName2 = pszName)
                {
                    @this.GetFormatProp(ref pmt, pszName2, pType2, ref pValue, ref pdwSize);
                }
            }
        }

        /// <inheritdoc cref="Windows.Win32.Media.MediaFoundation.IWMCodecProps.GetCodecProp"/>
        public static unsafe void GetCodecProp(this Windows.Win32.Media.MediaFoundation.IWMCodecProps @this, uint dwFormat, string pszName, ref Windows.Win32.Media.MediaFoundation.WMT_PROP_DATATYPE pType, ref byte pValue, ref uint pdwSize)
        {
            fixed (Windows.Win32.Media.MediaFoundation.WMT_PROP_DATATYPE* pType2 = &pType)
            {
                fixed (char* pszName2 = pszName)
                {
                    @this.GetCodecProp(dwFormat, pszName2, pType2, ref pValue, ref pdwSize);
                }
            }
        }
    }
}
