// Excluded from the build (TalbeTo.csproj): the VC++ STL list/contact-list internals and the
// native string helper of TalbeTo.cs, which need the C++ runtime and 32-bit STL layouts.

using System;

internal partial class Module1
{
    internal static unsafe int NormalizeObjectName(char* wcObjectName)
    {
        if (wcObjectName == null)
        {
            return -691;
        }

        int nSize = 0;
        sbyte* pCreateInfo;

        // Code page 3 is CP_THREADACP. Passing -1 with a null buffer returns the required byte
        // count, including the terminator.
        nSize = WideCharToMultiByte(3u, 0u, wcObjectName, -1, null, 0, null, null);

        // Names that fit in 16 bytes plus the terminator are left unchanged. Longer names are cut
        // to the first 16 bytes and written back over the caller's buffer, which must therefore
        // hold at least 17 wide characters.
        if (nSize > 16)
        {
            pCreateInfo = (sbyte*)ano((uint)nSize);
            WideCharToMultiByte(3u, 0u, wcObjectName, (int)wcslen(wcObjectName) + 1, pCreateInfo, nSize, null, null);
            // Cutting at a byte offset can split a multibyte character; converting back then turns
            // that partial character into whatever the system maps it to.
            pCreateInfo[16] = 0;
            MultiByteToWideChar(3u, 0u, pCreateInfo, -1, wcObjectName, 17);
            ank(pCreateInfo);
        }

        return 0;
    }

    internal static unsafe std.ListContainer.ListIterator* ListInsertAtEnd(std.ListContainer* pList, std.ListContainer.ListIterator* pIterator)
    {
        // Offset 20 of the list holds the sentinel head node, whose next pointer is the first real
        // element; an empty list gives back the head itself.
        std.ListNodeBase._Node* pHead = *(std.ListNodeBase._Node**)((nint)pList + 20);
        ConstructIterator(pIterator, *GetNextNodePtr(pHead), pList);
        return pIterator;
    }

    internal static unsafe std.ListContainer.ListIterator* ListInsertAtBegin(std.ListContainer* pList, std.ListContainer.ListIterator* pIterator)
    {
        // The iterator is built on the sentinel head node, which is also what other code compares
        // against as the past-the-end position.
        ConstructIterator(pIterator, *(std.ListNodeBase._Node**)((nint)pList + 20), pList);
        return pIterator;
    }

    internal static unsafe void ListClear(std.ListContainer* pList)
    {
        std.ListNodeBase._Node* pHead = *(std.ListNodeBase._Node**)((nint)pList + 20);
        // Take the first real node before the head is relinked to itself, because after that the
        // chain can only be reached through pNode.
        std.ListNodeBase._Node* pNode = *GetNextNodePtr(pHead);
        *GetNextNodePtr(pHead) = pHead;
        *GetPrevNodePtr(pHead) = pHead;
        *(int*)((nint)pList + 24) = 0;

        // The old chain is walked until it comes back to the sentinel; the head was already reset
        // above, so the list reads as empty even while nodes are still being freed.
        while (pNode != pHead)
        {
            // Read the next pointer before the node is released, since the node's memory is gone
            // after DeallocateNode.
            std.ListNodeBase._Node* pNext = *GetNextNodePtr(pNode);
            ReleaseNodeMemory((std.ListNodeAllocator*)((nint)pList + 8), pNode);
            DeallocateNode((std.ListNodeAllocator*)((nint)pList + 8), pNode, 1u);
            pNode = pNext;
        }
    }

    internal static unsafe OBJECT_PARENT_INFO* GetIteratorParentInfo(std.ListContainer.ListIterator* pIterator)
    {
        return ReadIteratorParent(pIterator);
    }

    internal static unsafe bool IteratorNotEquals(std.ListContainer.ListIteratorBase* pLeft, std.ListContainer.ListIteratorBase* pRight)
    {
        return !IteratorEquals(pLeft, pRight);
    }

    internal static unsafe void DestroyListHead(std.ListHead* pHead)
    {
        DestroyListHeadBase((std.ListHeadBase*)pHead);
    }

    internal static unsafe void DestroyListHeadBase(std.ListHeadBase* pHead)
    {
        DestroyListNodeBase((std.ListNodeBase*)pHead);
    }

    internal static unsafe void DestroyListNodeBase(std.ListNodeBase* pNodeBase)
    {
        DestroyListAllocatorBase((std.ListAllocatorBase*)pNodeBase);
    }

    internal static unsafe std.ListNodeBase._Node** GetNextNodePtr(std.ListNodeBase._Node* _Pnode)
    {
        // The next link sits at offset 0 of a node and the previous link at offset 4, so this
        // layout assumes 4-byte pointers.
        return (std.ListNodeBase._Node**)_Pnode;
    }

    internal static unsafe std.ListNodeBase._Node** GetPrevNodePtr(std.ListNodeBase._Node* _Pnode)
    {
        return (std.ListNodeBase._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe void ListRelease(std.ListContainer* pList)
    {
        ListClear(pList);
        // ListClear leaves the sentinel in place with links to itself; only here is it freed, and
        // the head slot is set to null so the list is no longer usable without rebuilding it.
        std.ListNodeBase._Node* pHead = *(std.ListNodeBase._Node**)((nint)pList + 20);
        DestroyNodePointer((std.ListPointerAllocator*)((nint)pList + 12), GetNextNodePtr(pHead));
        DestroyNodePointer((std.ListPointerAllocator*)((nint)pList + 12), GetPrevNodePtr(pHead));
        DeallocateNode((std.ListNodeAllocator*)((nint)pList + 8), pHead, 1u);
        *(std.ListNodeBase._Node**)((nint)pList + 20) = null;
    }

    internal static unsafe std.PointerSwapHelper* GetAllocatorSelf(std.PointerSwapHelper* pAllocator)
    {
        return pAllocator;
    }

    internal static unsafe std.PointerSwapHelper* GetAllocatorSelfCopy(std.PointerSwapHelper* pAllocator, std.PointerSwapHelper* pOther)
    {
        return pAllocator;
    }

    internal static unsafe void DeallocateNode(std.ListNodeAllocator* pAllocator, std.ListNodeBase._Node* _Ptr, uint nCount)
    {
        delete(_Ptr);
    }

    internal static unsafe void ReleaseNodeMemory(std.ListNodeAllocator* pAllocator, std.ListNodeBase._Node* _Ptr)
    {
        FreeNodeSlot(_Ptr);
    }

    internal static unsafe std.ListContainer.ListIterator* ConstructIterator(std.ListContainer.ListIterator* pIterator, std.ListNodeBase._Node* _Pnode, std.ListContainer* _Plist)
    {
        InitIteratorBase((std.ListContainer.ListIteratorBase*)pIterator, _Pnode, _Plist);
        return pIterator;
    }

    internal static unsafe OBJECT_PARENT_INFO* ReadIteratorParent(std.ListContainer.ListIterator* pIterator)
    {
        return GetIteratorValuePtr((std.ListContainer.ListIteratorBase*)pIterator);
    }

    internal static unsafe std.ListContainer.ListIterator* IncrementIterator(std.ListContainer.ListIterator* pIterator)
    {
        IncrementIteratorBase((std.ListContainer.ListIteratorBase*)pIterator);
        return pIterator;
    }

    internal static unsafe bool IteratorEquals(std.ListContainer.ListIteratorBase* pLeft, std.ListContainer.ListIteratorBase* pRight)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pLeft) || !IteratorEquals((std._Iterator_base_aux*)pLeft, (std._Iterator_base_aux*)pRight))
        {
            _invalid_parameter_noinfo();
        }

        // Two iterators are equal when they point at the same node; the check above first requires
        // both to be valid and to belong to the same container.
        return *(std.ListNodeBase._Node**)((nint)pLeft + 4) == *(std.ListNodeBase._Node**)((nint)pRight + 4);
    }

    internal static unsafe std.ListNodeBase._Node* AllocateNodes(std.ListNodeAllocator* pAllocator, uint _Count)
    {
        return AllocateNodeStorage(_Count, null);
    }

    internal static unsafe void ConstructNodePointer(std.ListPointerAllocator* pAllocator, std.ListNodeBase._Node** _Ptr, std.ListNodeBase._Node** _Val)
    {
        AllocateNodePointerCopy(_Ptr, _Val);
    }

    internal static unsafe void DestroyNodePointer(std.ListPointerAllocator* pAllocator, std.ListNodeBase._Node** _Ptr)
    {
        DestroyNodePointerSlot(_Ptr);
    }

    internal static unsafe std.ListContainer.ListIteratorBase* InitIteratorBase(std.ListContainer.ListIteratorBase* pIterator, std.ListNodeBase._Node* _Pnode, std.ListContainer* _Plist)
    {
        InitIteratorSource((std.ListIteratorSource*)pIterator);
        *(std.ListNodeBase._Node**)((nint)pIterator + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        CopyIteratorBase((std._Iterator_base_aux*)pIterator, (std._Container_base_aux*)_Plist);
        return pIterator;
    }

    internal static unsafe OBJECT_PARENT_INFO* GetIteratorValuePtr(std.ListContainer.ListIteratorBase* pIterator)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pIterator))
        {
            _invalid_parameter_noinfo();
        }

        // Dereferencing the sentinel head is rejected, because the head carries no element value.
        if (*(std.ListNodeBase._Node**)((nint)pIterator + 4) == *(std.ListNodeBase._Node**)((nint)GetIteratorContainer((std._Iterator_base_aux*)pIterator) + 20))
        {
            _invalid_parameter_noinfo();
        }

        return GetNodeValuePtr2(*(std.ListNodeBase._Node**)((nint)pIterator + 4));
    }

    internal static unsafe std.ListContainer.ListIteratorBase* IncrementIteratorBase(std.ListContainer.ListIteratorBase* pIterator)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pIterator))
        {
            _invalid_parameter_noinfo();
        }

        // Stepping past the sentinel is rejected, so an iterator cannot move beyond the end.
        if (*(std.ListNodeBase._Node**)((nint)pIterator + 4) == *(std.ListNodeBase._Node**)((nint)GetIteratorContainer((std._Iterator_base_aux*)pIterator) + 20))
        {
            _invalid_parameter_noinfo();
        }

        *(std.ListNodeBase._Node**)((nint)pIterator + 4) = *GetNextNodePtr(*(std.ListNodeBase._Node**)((nint)pIterator + 4));
        return pIterator;
    }

    internal static unsafe std.ListNodeBase._Node* GetIteratorNode(std.ListContainer.ListIteratorBase* pIterator)
    {
        return *(std.ListNodeBase._Node**)((nint)pIterator + 4);
    }

    internal static unsafe std.ListIteratorSource* InitIteratorSource(std.ListIteratorSource* pSource)
    {
        InitIteratorStateBase((std.ListIteratorStateBase*)pSource);
        return pSource;
    }

    internal static unsafe std.ListIteratorStateBase* InitIteratorStateBase(std.ListIteratorStateBase* pState)
    {
        ResetIteratorBase((std._Iterator_base_aux*)pState);
        return pState;
    }

    internal static unsafe OBJECT_PARENT_INFO* GetNodeValuePtr2(std.ListNodeBase._Node* _Pnode)
    {
        // The node payload starts at offset 8, after the two 4-byte link pointers.
        return (OBJECT_PARENT_INFO*)((nint)_Pnode + 8);
    }

    internal static unsafe uint GetListMaxSize(std.ListContainer* pList)
    {
        return ComputeMaxSize((std.PointerSwapHelper*)((nint)pList + 16));
    }

    internal static unsafe void SetAllocatorPointers(std.PointerSwapHelper* pAllocator, OBJECT_PARENT_INFO* _Ptr, OBJECT_PARENT_INFO* _Val)
    {
        ConstructParentInfo(_Ptr, _Val);
    }

    internal static unsafe uint ComputeMaxSize(std.PointerSwapHelper* pAllocator)
    {
        // 536870911 is 0x1FFFFFFF, the largest count for which count times 8 still fits in 32
        // bits. The guard keeps the result at least 1.
        uint nCount = 536870911u;
        return 0u < nCount ? nCount : 1u;
    }

    internal static unsafe void FreeNodeSlot(std.ListNodeBase._Node* _Ptr)
    {
    }

    internal static unsafe std.ListPointerAllocator* ReturnPointerAllocator(std.ListPointerAllocator* pAllocator, std.PointerSwapHelper* pOther)
    {
        return pAllocator;
    }

    internal static unsafe void AllocateNodePointerCopy(std.ListNodeBase._Node** _Ptr, std.ListNodeBase._Node** _Val)
    {
        // Placement construction of one 4-byte pointer slot at _Ptr; the copy happens only when a
        // slot comes back.
        std.ListNodeBase._Node** pSlot = (std.ListNodeBase._Node**)PlacementNew(4u, _Ptr);
        if (pSlot != null)
        {
            *pSlot = *_Val;
        }
    }

    internal static unsafe void DestroyNodePointerSlot(std.ListNodeBase._Node** _Ptr)
    {
    }

    internal static unsafe std.ListNodeAllocator* ReturnNodeAllocator(std.ListNodeAllocator* pAllocator, std.PointerSwapHelper* pOther)
    {
        return pAllocator;
    }

    internal static unsafe std.AllocatorHolder* ReturnAllocatorHolder(std.AllocatorHolder* pHolder, std.PointerSwapHelper* pOther)
    {
        return pHolder;
    }

    internal static unsafe void ResetPointSettings(POINT_SETTING_INFO* @this)
    {
        ResetSettings((SETTING_INFO*)@this);
    }

    internal static unsafe std.ContactList.ContactIterator* ContactListInsertAtEnd(std.ContactList* pList, std.ContactList.ContactIterator* pIterator)
    {
        // Same sentinel layout as the object list: the head sits at offset 20 and its next pointer
        // is the first contact.
        std.ContactListBase._Node* pHead = *(std.ContactListBase._Node**)((nint)pList + 20);
        InitContactIterator(pIterator, *GetContactNextPtr(pHead), pList);
        return pIterator;
    }

    internal static unsafe std.ContactList.ContactIterator* ContactListInsertAtBegin(std.ContactList* pList, std.ContactList.ContactIterator* pIterator)
    {
        InitContactIterator(pIterator, *(std.ContactListBase._Node**)((nint)pList + 20), pList);
        return pIterator;
    }

    internal static unsafe ROBOT_CONTACT_INFO** GetContactValuePtr(std.ContactList.ContactIterator* pIterator)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pIterator))
        {
            _invalid_parameter_noinfo();
        }

        // The sentinel head holds no contact, so dereferencing it is rejected.
        if (*(std.ContactListBase._Node**)((nint)pIterator + 4) == *(std.ContactListBase._Node**)((nint)GetIteratorContainer((std._Iterator_base_aux*)pIterator) + 20))
        {
            _invalid_parameter_noinfo();
        }

        return GetContactValuePtrFromNode(*(std.ContactListBase._Node**)((nint)pIterator + 4));
    }

    internal static unsafe bool ContactIteratorNotEquals(std.ContactList.ContactIterator* pLeft, std.ContactList.ContactIterator* pRight)
    {
        return !ContactIteratorEquals(pLeft, pRight);
    }

    internal static unsafe std.ContactListBase._Node** GetContactNextPtr(std.ContactListBase._Node* _Pnode)
    {
        return (std.ContactListBase._Node**)_Pnode;
    }

    internal static unsafe ROBOT_CONTACT_INFO** GetContactValuePtrFromNode(std.ContactListBase._Node* _Pnode)
    {
        // The node stores a pointer to a ROBOT_CONTACT_INFO at offset 8, so this returns the
        // address of that stored pointer.
        return (ROBOT_CONTACT_INFO**)((nint)_Pnode + 8);
    }

    internal static unsafe std.ContactList.ContactIterator* InitContactIterator(std.ContactList.ContactIterator* pIterator, std.ContactListBase._Node* _Pnode, std.ContactList* _Plist)
    {
        InitContactIteratorBase((std.ContactIteratorBase*)pIterator);
        *(std.ContactListBase._Node**)((nint)pIterator + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        CopyIteratorBase((std._Iterator_base_aux*)pIterator, (std._Container_base_aux*)_Plist);
        return pIterator;
    }

    internal static unsafe std.ContactList.ContactIterator* IncrementContactIterator(std.ContactList.ContactIterator* pIterator)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pIterator))
        {
            _invalid_parameter_noinfo();
        }

        // Advancing from the sentinel is rejected, which stops the iterator at the end of the
        // list.
        if (*(std.ContactListBase._Node**)((nint)pIterator + 4) == *(std.ContactListBase._Node**)((nint)GetIteratorContainer((std._Iterator_base_aux*)pIterator) + 20))
        {
            _invalid_parameter_noinfo();
        }

        *(std.ContactListBase._Node**)((nint)pIterator + 4) = *GetContactNextPtr(*(std.ContactListBase._Node**)((nint)pIterator + 4));
        return pIterator;
    }

    internal static unsafe bool ContactIteratorEquals(std.ContactList.ContactIterator* pLeft, std.ContactList.ContactIterator* pRight)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)pLeft) || !IteratorEquals((std._Iterator_base_aux*)pLeft, (std._Iterator_base_aux*)pRight))
        {
            _invalid_parameter_noinfo();
        }

        // Equal when both point at the same node, after checking that both belong to the same
        // list.
        return *(std.ContactListBase._Node**)((nint)pLeft + 4) == *(std.ContactListBase._Node**)((nint)pRight + 4);
    }

    internal static unsafe std.ContactIteratorBase* InitContactIteratorBase(std.ContactIteratorBase* pIterator)
    {
        InitContactIteratorState((std.ContactIteratorState*)pIterator);
        return pIterator;
    }

    internal static unsafe std.ContactIteratorState* InitContactIteratorState(std.ContactIteratorState* pState)
    {
        ResetIteratorBase((std._Iterator_base_aux*)pState);
        return pState;
    }

}
