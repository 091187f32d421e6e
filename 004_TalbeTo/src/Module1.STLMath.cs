/*
 * Low-level helpers over raw memory layouts: iterator and node access for linked lists and an
 * ordered tree set, clearing of both, allocator pass-throughs, float math wrappers, 3-vector
 * normalization, and 3x3/4x4 double matrix routines. Iterators keep their current node pointer at
 * offset 4 and are checked with IteratorIsValid first; any failed check calls
 * _invalid_parameter_noinfo. Lists keep a head sentinel pointer at offset 20 and their count at
 * 24; the set keeps its head at 24 and its count at 28. Matrices are runs of consecutive doubles
 * (9 for Matrix3f_t, 16 for Matrix4f_t), and SetScaledRotation chains ExtractRotation,
 * ToHomogeneousMatrixCopy and ScaleMatrix4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns a pointer to the value stored in the iterator's current tree node, found 12 bytes
    /// into the node by GetNodeValuePtr.
    /// </summary>
    internal static unsafe std.NodeValue* GetIteratorValue(std.NodeSet.const_iterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
            _invalid_parameter_noinfo();
        // The container keeps its head sentinel at offset 24, and the end iterator points at that
        // head. Dereferencing it is rejected here before the value offset is applied.
        if (*(int*)((nint)self + 4) == *(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)self) + 24))
            _invalid_parameter_noinfo();
        std.NodeValue* result = GetNodeValuePtr(*(std.NodeTree._Node**)((nint)self + 4));
        return result;
    }

    /// <summary>
    /// Advances the iterator in place to the next node in key order and returns the same pointer,
    /// so calls can be chained.
    /// </summary>
    internal static unsafe std.NodeSet.const_iterator* AdvanceIterator(std.NodeSet.const_iterator* self)
    {
        IncrementIterator(self);
        std.NodeSet.const_iterator* result = self;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.NodeSet.const_iterator* self, std.NodeSet.const_iterator* _Right)
    {
        // Both the validity check and the base-pair check must pass; otherwise
        // _invalid_parameter_noinfo is called before the comparison.
        if (!IteratorIsValid((std._Iterator_base_aux*)self) || !IteratorEquals((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();
        // Two iterators are equal when they hold the same node pointer at offset 4.
        return *(uint*)((nint)self + 4) == *(uint*)((nint)_Right + 4);
    }

    /// <summary>
    /// Delegates to InitMapIterator through a pointer cast; the const and non-const map iterators
    /// share one layout.
    /// </summary>
    internal static unsafe std.NodeMap.MapConstIterator* InitListIterator(std.NodeMap.MapConstIterator* self, std.WorldObjectListBase._Node* _Pnode, std.NodeMap* _Plist)
    {
        InitMapIterator((std.NodeMap.MapIterator*)self, _Pnode, _Plist);
        return self;
    }

    internal static unsafe std.NodeMap.MapConstIterator* ResetListIterator(std.NodeMap.MapConstIterator* self)
    {
        AdvanceMapIterator((std.NodeMap.MapIterator*)self);
        std.NodeMap.MapConstIterator* result = self;
        return result;
    }

    /// <summary>
    /// Releasing a const iterator goes through ReleaseIteratorAux, which resets the shared iterator
    /// base.
    /// </summary>
    internal static unsafe std.ConstIteratorBase* ReleaseIterator(std.ConstIteratorBase* self)
    {
        ReleaseIteratorAux((std.BidirectionalIterator*)self);
        return self;
    }

    internal static unsafe std.BidirectionalIterator* ReleaseIteratorAux(std.BidirectionalIterator* self)
    {
        ResetIteratorBase((std._Iterator_base_aux*)self);
        return self;
    }

    /// <summary>
    /// Returns the address of the link stored 4 bytes into a list node, not the link's value, so
    /// callers can overwrite it.
    /// </summary>
    internal static unsafe std.WorldObjectListBase._Node** GetHeadLink(std.WorldObjectListBase._Node* _Pnode)
    {
        std.WorldObjectListBase._Node** result = (std.WorldObjectListBase._Node**)((nint)_Pnode + 4);
        return result;
    }

    /// <summary>
    /// Empties the list whose head sentinel pointer sits at offset 20 and whose count sits at
    /// offset 24; the head node itself is kept.
    /// </summary>
    internal static unsafe void ClearList(std.NodeMap* self)
    {
        // The first real node is saved before both head links are pointed back at the head. This
        // leaves a valid empty list, with count 0, before any node is released.
        std.WorldObjectListBase._Node* _Pf = *(std.WorldObjectListBase._Node**)NodeLinkPointer(*(std.WorldObjectListBase._Node**)((nint)self + 20));
        *(std.WorldObjectListBase._Node**)NodeLinkPointer(*(std.WorldObjectListBase._Node**)((nint)self + 20)) = *(std.WorldObjectListBase._Node**)((nint)self + 20);
        *(std.WorldObjectListBase._Node**)GetHeadLink(*(std.WorldObjectListBase._Node**)((nint)self + 20)) = *(std.WorldObjectListBase._Node**)((nint)self + 20);
        *(int*)((nint)self + 24) = 0;
        // Walks the detached chain until it reaches the head again. Each node's next link is read
        // before the node is destroyed and freed. With an empty list, _Pf is already the head and
        // the loop does not run.
        while (_Pf != *(std.WorldObjectListBase._Node**)((nint)self + 20))
        {
            std.WorldObjectListBase._Node* _Ptr = _Pf;
            _Pf = *(std.WorldObjectListBase._Node**)NodeLinkPointer(_Pf);
            DestroyNode((std.ListNodeAllocator*)((nint)self + 8), _Ptr);
            FreeNode((std.ListNodeAllocator*)((nint)self + 8), _Ptr, 1u);
        }
    }

    /// <summary>
    /// The count argument is ignored; the node is released with a single delete.
    /// </summary>
    internal static unsafe void FreeNode(std.ListNodeAllocator* self, std.WorldObjectListBase._Node* _Ptr, uint count)
    {
        @delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the count straight to AllocateNodeBlock with a null hint.
    /// </summary>
    internal static unsafe std.WorldObjectListBase._Node* AllocateNodes(std.ListNodeAllocator* self, uint _Count)
    {
        return AllocateNodeBlock(_Count, null);
    }

    internal static unsafe void ConstructNodePtr(std.ListNodePtrAllocator* self, std.WorldObjectListBase._Node** _Ptr, std.WorldObjectListBase._Node** _Val)
    {
        ConstructNodeValue(_Ptr, _Val);
    }

    internal static unsafe void DestroyNodePtr(std.ListNodePtrAllocator* self, std.WorldObjectListBase._Node** _Ptr)
    {
        DestroyNodeValue(_Ptr);
    }

    /// <summary>
    /// Reads the node pointer that the map iterator stores at offset 4.
    /// </summary>
    internal static unsafe std.WorldObjectListBase._Node* GetNodeHead(std.NodeMap.MapIterator* self)
    {
        std.WorldObjectListBase._Node* result = *(std.WorldObjectListBase._Node**)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Reinterprets the node as its own first link slot. The link stored at offset 0 is the one
    /// FindLeftmostNode follows downward.
    /// </summary>
    internal static unsafe std.NodeTree._Node** AsLinkPointer(std.NodeTree._Node* _Pnode)
    {
        std.NodeTree._Node** result = (std.NodeTree._Node**)_Pnode;
        return result;
    }

    /// <summary>
    /// The stored value begins 12 bytes into a tree node, after the three 4-byte links at offsets
    /// 0, 4 and 8.
    /// </summary>
    internal static unsafe std.NodeValue* GetNodeValuePtr(std.NodeTree._Node* _Pnode)
    {
        std.NodeValue* result = (std.NodeValue*)((nint)_Pnode + 12);
        return result;
    }

    /// <summary>
    /// Moves the iterator to the in-order successor node, writing the result back to offset 4.
    /// </summary>
    internal static unsafe void IncrementIterator(std.NodeSet.const_iterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
            _invalid_parameter_noinfo();
        // A node whose nil flag is set is the head sentinel, i.e. the end position, and advancing
        // past it is rejected.
        if (*GetNodeIsNil(*(std.NodeTree._Node**)((nint)self + 4)) != 0)
        {
            _invalid_parameter_noinfo();
        }
        else if (*GetNodeIsNil(*GetRightLink(*(std.NodeTree._Node**)((nint)self + 4))) == 0)
        {
            *(std.NodeTree._Node**)((nint)self + 4) = FindLeftmostNode(*GetRightLink(*(std.NodeTree._Node**)((nint)self + 4)));
        }
        else
        {
            // Otherwise the code climbs through the offset-4 link while the current node is the
            // offset-8 child of the node above. The first node reached from its other side is the
            // successor. When the current node was the last, the climb ends on the nil head,
            // yielding the end iterator.
            std.NodeTree._Node* next;
            while (true)
            {
                next = *GetLeftLink(*(std.NodeTree._Node**)((nint)self + 4));
                if (*GetNodeIsNil(next) != 0 || *(std.NodeTree._Node**)((nint)self + 4) != *GetRightLink(next))
                    break;
                *(std.NodeTree._Node**)((nint)self + 4) = next;
            }
            *(std.NodeTree._Node**)((nint)self + 4) = next;
        }
    }

    /// <summary>
    /// The result depends only on ComputeMaxCount, which ignores the allocator at offset 16.
    /// </summary>
    internal static unsafe uint GetMaxSize(std.NodeMap* self)
    {
        uint result = ComputeMaxCount((std.WorldObjectAllocator*)((nint)self + 16));
        return result;
    }

    internal static unsafe void ConstructWorldObjectPtr(std.WorldObjectAllocator* self, WorldObject** _Ptr, WorldObject** _Val)
    {
        ConstructWorldObject(_Ptr, _Val);
    }

    internal static unsafe void DestroyNode(std.ListNodeAllocator* self, std.WorldObjectListBase._Node* _Ptr)
    {
        DestroyNodeNoop(_Ptr);
    }

    /// <summary>
    /// The nil flag is a single byte 21 bytes into the node; nonzero marks the head sentinel.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNil(std.NodeTree._Node* _Pnode)
    {
        sbyte* result = (sbyte*)((nint)_Pnode + 21);
        return result;
    }

    /// <summary>
    /// Despite its name, IncrementIterator uses this offset-4 link for the upward step.
    /// </summary>
    internal static unsafe std.NodeTree._Node** GetLeftLink(std.NodeTree._Node* _Pnode)
    {
        std.NodeTree._Node** result = (std.NodeTree._Node**)((nint)_Pnode + 4);
        return result;
    }

    internal static unsafe std.NodeTree._Node** GetRightLink(std.NodeTree._Node* _Pnode)
    {
        std.NodeTree._Node** result = (std.NodeTree._Node**)((nint)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Follows offset-0 links until the next one is a nil node, returning the smallest node of the
    /// subtree. The argument must itself be a real node, because its link is read before any nil
    /// test.
    /// </summary>
    internal static unsafe std.NodeTree._Node* FindLeftmostNode(std.NodeTree._Node* _Pnode)
    {
        while (*GetNodeIsNil(*AsLinkPointer(_Pnode)) == 0)
        {
            _Pnode = *AsLinkPointer(_Pnode);
        }
        std.NodeTree._Node* result = _Pnode;
        return result;
    }

    internal static unsafe uint ComputeMaxCount(std.WorldObjectAllocator* self)
    {
        // The constant is positive, so the conditional always returns it unchanged; the fallback
        // of 1 is only reached by a zero count.
        uint count = 1073741823u;
        uint result = (0u < count) ? count : 1u;
        return result;
    }

    /// <summary>
    /// Allocator rebinding is a no-op; the other allocator is ignored and the same pointer is
    /// returned.
    /// </summary>
    internal static unsafe std.ListNodePtrAllocator* ToAllocatorRef(std.ListNodePtrAllocator* self, std.WorldObjectAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Placement-constructs a 4-byte slot at _Ptr and copies 4 bytes from _Val, matching the 4-byte
    /// pointer slots used throughout these layouts. The copy is skipped only if PlacementNew
    /// returns null.
    /// </summary>
    internal static unsafe void ConstructNodeValue(std.WorldObjectListBase._Node** _Ptr, std.WorldObjectListBase._Node** _Val)
    {
        void* place = (void*)_Ptr;
        std.WorldObjectListBase._Node** target = (std.WorldObjectListBase._Node**)PlacementNew(4u, place);
        if (target != null)
        {
            *(int*)target = *(int*)_Val;
        }
    }

    /// <summary>
    /// Destroying a pointer slot needs no work.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.WorldObjectListBase._Node** _Ptr)
    {
    }

    internal static unsafe std.ListNodeAllocator* ToNodeAllocator(std.ListNodeAllocator* self, std.WorldObjectAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Same placement copy as ConstructNodeValue, here for a WorldObject pointer slot.
    /// </summary>
    internal static unsafe void ConstructWorldObject(WorldObject** _Ptr, WorldObject** _Val)
    {
        void* place = (void*)_Ptr;
        WorldObject** target = (WorldObject**)PlacementNew(4u, place);
        if (target != null)
        {
            *(int*)target = *(int*)_Val;
        }
    }

    internal static unsafe void DestroyNodeNoop(std.WorldObjectListBase._Node* _Ptr)
    {
    }

    internal static unsafe std.AllocatorHolder* ToAnAllocator(std.AllocatorHolder* self, std.WorldObjectAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Computes in double via Math and narrows back to float.
    /// </summary>
    internal static float fabsf(float _X)
    {
        float result = (float)Math.Abs(_X);
        return result;
    }

    internal static float cosf(float _X)
    {
        float result = (float)Math.Cos((double)_X);
        return result;
    }

    internal static float sinf(float _X)
    {
        float result = (float)Math.Sin((double)_X);
        return result;
    }

    internal static float abs(float _X)
    {
        return fabsf(_X);
    }

    internal static float cos(float _X)
    {
        return cosf(_X);
    }

    /// <summary>
    /// The integer exponent goes unchanged to PowInt.
    /// </summary>
    internal static float pow(float _X, int _Y)
    {
        return PowInt(_X, _Y);
    }

    internal static float sin(float _X)
    {
        return sinf(_X);
    }

    /// <summary>
    /// Reads three consecutive doubles; for example (3, 4, 0) gives 9 + 16 + 0 = 25.
    /// </summary>
    internal static unsafe double LengthSquared(double* v)
    {
        double result = *v * *v + v[1] * v[1] + v[2] * v[2];
        return result;
    }

    /// <summary>
    /// Tuple3f_t is read as three consecutive doubles, despite the f in its name.
    /// </summary>
    internal static unsafe double LengthSquared(Tuple3f_t* v)
    {
        double result = LengthSquared((double*)v);
        return result;
    }

    internal static unsafe double Length(Tuple3f_t* v)
    {
        double result = Math.Sqrt(LengthSquared(v));
        return result;
    }

    internal static unsafe double Length(double* v)
    {
        double result = Math.Sqrt(LengthSquared(v));
        return result;
    }

    /// <summary>
    /// Scales each component by the reciprocal of the length, e.g. (3, 4, 0) has length 5, d = 0.2,
    /// and becomes (0.6, 0.8, 0). A zero vector gives d = infinity and NaN components.
    /// </summary>
    internal static unsafe void Normalize(double* v)
    {
        double d = 1d / Length(v);
        *v = *v * d;
        v[1] *= d;
        v[2] *= d;
    }

    internal static unsafe void Normalize(Tuple3f_t* v)
    {
        Normalize((double*)v);
    }

    /// <summary>
    /// Writes all nine doubles of the 3x3 matrix (offsets 0 to 64 in steps of 8).
    /// </summary>
    internal static unsafe void ZeroMatrix3(Matrix3f_t* M)
    {
        *(double*)((nint)M + 64) = 0d;
        *(double*)((nint)M + 40) = 0d;
        *(double*)((nint)M + 16) = 0d;
        *(double*)((nint)M + 56) = 0d;
        *(double*)((nint)M + 32) = 0d;
        *(double*)((nint)M + 8) = 0d;
        *(double*)((nint)M + 48) = 0d;
        *(double*)((nint)M + 24) = 0d;
        *(double*)M = 0d;
    }

    /// <summary>
    /// Writes all sixteen doubles of the 4x4 matrix (offsets 0 to 120 in steps of 8).
    /// </summary>
    internal static unsafe void ZeroMatrix4(Matrix4f_t* M)
    {
        *(double*)((nint)M + 120) = 0d;
        *(double*)((nint)M + 88) = 0d;
        *(double*)((nint)M + 56) = 0d;
        *(double*)((nint)M + 24) = 0d;
        *(double*)((nint)M + 112) = 0d;
        *(double*)((nint)M + 80) = 0d;
        *(double*)((nint)M + 48) = 0d;
        *(double*)((nint)M + 16) = 0d;
        *(double*)((nint)M + 104) = 0d;
        *(double*)((nint)M + 72) = 0d;
        *(double*)((nint)M + 40) = 0d;
        *(double*)((nint)M + 8) = 0d;
        *(double*)((nint)M + 96) = 0d;
        *(double*)((nint)M + 64) = 0d;
        *(double*)((nint)M + 32) = 0d;
        *(double*)M = 0d;
    }

    /// <summary>
    /// Zeroes first, then sets elements 0, 4 and 8 (offsets 0, 32, 64), the diagonal of a 3-wide
    /// layout.
    /// </summary>
    internal static unsafe void IdentityMatrix3(Matrix3f_t* M)
    {
        ZeroMatrix3(M);
        *(double*)((nint)M + 64) = 1d;
        *(double*)((nint)M + 32) = 1d;
        *(double*)M = 1d;
    }

    /// <summary>
    /// Zeroes first, then sets elements 0, 5, 10 and 15 (offsets 0, 40, 80, 120), the diagonal of a
    /// 4-wide layout.
    /// </summary>
    internal static unsafe void IdentityMatrix4(Matrix4f_t* M)
    {
        ZeroMatrix4(M);
        *(double*)((nint)M + 120) = 1d;
        *(double*)((nint)M + 80) = 1d;
        *(double*)((nint)M + 40) = 1d;
        *(double*)M = 1d;
    }

    /// <summary>
    /// Builds a 3x3 rotation from quaternion components x, y, z, w stored as doubles at offsets 0,
    /// 8, 16 and 24.
    /// </summary>
    internal static unsafe void SetRotationFromQuaternion(Matrix3f_t* M, Tuple4f_t* q)
    {
        // norm is the squared length, so a non-unit quaternion is handled by scale = 2 / norm
        // instead of normalizing first.
        double norm = *(double*)q * *(double*)q + *(double*)((nint)q + 8) * *(double*)((nint)q + 8) + *(double*)((nint)q + 16) * *(double*)((nint)q + 16) + *(double*)((nint)q + 24) * *(double*)((nint)q + 24);
        double scale;
        // A zero quaternion gives scale 0, so every product below is 0 and the result is the
        // identity matrix.
        if (norm > 0.0)
            scale = 2d / norm;
        else
            scale = 0d;
        // Example for a 90-degree turn about z, q = (0, 0, 0.7071, 0.7071): norm = 1, scale = 2,
        // and wz = zz = 1. The writes below then give elements 0 and 4 equal to 0, element 3 equal
        // to -1, element 1 equal to 1, and element 8 equal to 1.
        double xs = *(double*)q * scale;
        double ys = *(double*)((nint)q + 8) * scale;
        double zs = *(double*)((nint)q + 16) * scale;
        double wx = *(double*)((nint)q + 24) * xs;
        double wy = *(double*)((nint)q + 24) * ys;
        double wz = *(double*)((nint)q + 24) * zs;
        double xx = *(double*)q * xs;
        double xy = *(double*)q * ys;
        double xz = *(double*)q * zs;
        double yy = *(double*)((nint)q + 8) * ys;
        double yz = *(double*)((nint)q + 8) * zs;
        double zz = *(double*)((nint)q + 16) * zs;
        *(double*)M = 1d - (yy + zz);
        *(double*)((nint)M + 24) = xy - wz;
        *(double*)((nint)M + 48) = xz + wy;
        *(double*)((nint)M + 8) = xy + wz;
        *(double*)((nint)M + 32) = 1d - (xx + zz);
        *(double*)((nint)M + 56) = yz - wx;
        *(double*)((nint)M + 16) = xz - wy;
        *(double*)((nint)M + 40) = yz + wx;
        *(double*)((nint)M + 64) = 1d - (xx + yy);
    }

    /// <summary>
    /// Copies only the nine elements of the upper-left 3x3 block (indices 0-2, 4-6 and 8-10).
    /// Elements 3, 7 and 11-15 of NewObj keep whatever they held.
    /// </summary>
    internal static unsafe void CopyMatrix4(Matrix4f_t* M, Matrix4f_t* NewObj)
    {
        *(double*)NewObj = *(double*)M;
        *(double*)((nint)NewObj + 32) = *(double*)((nint)M + 32);
        *(double*)((nint)NewObj + 64) = *(double*)((nint)M + 64);
        *(double*)((nint)NewObj + 8) = *(double*)((nint)M + 8);
        *(double*)((nint)NewObj + 40) = *(double*)((nint)M + 40);
        *(double*)((nint)NewObj + 72) = *(double*)((nint)M + 72);
        *(double*)((nint)NewObj + 16) = *(double*)((nint)M + 16);
        *(double*)((nint)NewObj + 48) = *(double*)((nint)M + 48);
        *(double*)((nint)NewObj + 80) = *(double*)((nint)M + 80);
    }

    /// <summary>
    /// Widens a 3-wide layout to a 4-wide one: 3x3 element r*3+c lands at 4x4 element r*4+c, e.g.
    /// index 3 (offset 24) goes to index 4 (offset 32). The fourth row and column of NewObj are not
    /// written.
    /// </summary>
    internal static unsafe void ToHomogeneousMatrix(Matrix3f_t* M, Matrix4f_t* NewObj)
    {
        *(double*)NewObj = *(double*)M;
        *(double*)((nint)NewObj + 32) = *(double*)((nint)M + 24);
        *(double*)((nint)NewObj + 64) = *(double*)((nint)M + 48);
        *(double*)((nint)NewObj + 8) = *(double*)((nint)M + 8);
        *(double*)((nint)NewObj + 40) = *(double*)((nint)M + 32);
        *(double*)((nint)NewObj + 72) = *(double*)((nint)M + 56);
        *(double*)((nint)NewObj + 16) = *(double*)((nint)M + 16);
        *(double*)((nint)NewObj + 48) = *(double*)((nint)M + 40);
        *(double*)((nint)NewObj + 80) = *(double*)((nint)M + 64);
    }

    /// <summary>
    /// Returns a uniform scale factor for the 3x3 block of M and optionally writes its rotation
    /// part into rot3 and/or rot4.
    /// </summary>
    internal static unsafe double ExtractRotation(Matrix4f_t* M, Matrix3f_t* rot3, Matrix4f_t* rot4)
    {
        double inverseLength;
        // Uses the root of the mean squared row length: a rotation scaled by s has three triples
        // of squared length s², so the sum is 3s² and the result is s. For s = 2 the sum is 12,
        // divided by 3 gives 4, and the root is 2.
        double scale = Math.Sqrt((*(double*)M * *(double*)M + *(double*)((nint)M + 8) * *(double*)((nint)M + 8) + *(double*)((nint)M + 16) * *(double*)((nint)M + 16) + *(double*)((nint)M + 32) * *(double*)((nint)M + 32) + *(double*)((nint)M + 40) * *(double*)((nint)M + 40) + *(double*)((nint)M + 48) * *(double*)((nint)M + 48) + *(double*)((nint)M + 64) * *(double*)((nint)M + 64) + *(double*)((nint)M + 72) * *(double*)((nint)M + 72) + *(double*)((nint)M + 80) * *(double*)((nint)M + 80)) / 3d);
        // rot3 receives the 3x3 block repacked from 4-wide to 3-wide, then each of its three
        // triples is divided by the length of the matching triple in M.
        if (rot3 != null)
        {
            *(double*)rot3 = *(double*)M;
            *(double*)((nint)rot3 + 8) = *(double*)((nint)M + 8);
            *(double*)((nint)rot3 + 16) = *(double*)((nint)M + 16);
            *(double*)((nint)rot3 + 24) = *(double*)((nint)M + 32);
            *(double*)((nint)rot3 + 32) = *(double*)((nint)M + 40);
            *(double*)((nint)rot3 + 40) = *(double*)((nint)M + 48);
            *(double*)((nint)rot3 + 48) = *(double*)((nint)M + 64);
            *(double*)((nint)rot3 + 56) = *(double*)((nint)M + 72);
            *(double*)((nint)rot3 + 64) = *(double*)((nint)M + 80);
            inverseLength = 1d / Math.Sqrt(*(double*)M * *(double*)M + *(double*)((nint)M + 8) * *(double*)((nint)M + 8) + *(double*)((nint)M + 16) * *(double*)((nint)M + 16));
            *(double*)rot3 *= inverseLength;
            *(double*)((nint)rot3 + 8) *= inverseLength;
            *(double*)((nint)rot3 + 16) *= inverseLength;
            inverseLength = 1d / Math.Sqrt(*(double*)((nint)M + 32) * *(double*)((nint)M + 32) + *(double*)((nint)M + 40) * *(double*)((nint)M + 40) + *(double*)((nint)M + 48) * *(double*)((nint)M + 48));
            *(double*)((nint)rot3 + 24) *= inverseLength;
            *(double*)((nint)rot3 + 32) *= inverseLength;
            *(double*)((nint)rot3 + 40) *= inverseLength;
            inverseLength = 1d / Math.Sqrt(*(double*)((nint)M + 64) * *(double*)((nint)M + 64) + *(double*)((nint)M + 72) * *(double*)((nint)M + 72) + *(double*)((nint)M + 80) * *(double*)((nint)M + 80));
            *(double*)((nint)rot3 + 48) *= inverseLength;
            *(double*)((nint)rot3 + 56) *= inverseLength;
            *(double*)((nint)rot3 + 64) *= inverseLength;
        }
        // rot4 may alias M. Each triple's length is computed from M just before that triple is
        // scaled, and each triple is read only before it is changed, so the in-place case gives
        // the same result.
        if (rot4 != null)
        {
            // The copy is skipped when rot4 is M itself; CopyMatrix4 touches only the 3x3 block in
            // either case.
            if ((nint)rot4 != (nint)M)
                CopyMatrix4(M, rot4);
            // A zero-length triple makes inverseLength infinite, and its entries then become NaN.
            inverseLength = 1d / Math.Sqrt(*(double*)M * *(double*)M + *(double*)((nint)M + 8) * *(double*)((nint)M + 8) + *(double*)((nint)M + 16) * *(double*)((nint)M + 16));
            *(double*)rot4 *= inverseLength;
            *(double*)((nint)rot4 + 8) *= inverseLength;
            *(double*)((nint)rot4 + 16) *= inverseLength;
            inverseLength = 1d / Math.Sqrt(*(double*)((nint)M + 32) * *(double*)((nint)M + 32) + *(double*)((nint)M + 40) * *(double*)((nint)M + 40) + *(double*)((nint)M + 48) * *(double*)((nint)M + 48));
            *(double*)((nint)rot4 + 32) *= inverseLength;
            *(double*)((nint)rot4 + 40) *= inverseLength;
            *(double*)((nint)rot4 + 48) *= inverseLength;
            inverseLength = 1d / Math.Sqrt(*(double*)((nint)M + 64) * *(double*)((nint)M + 64) + *(double*)((nint)M + 72) * *(double*)((nint)M + 72) + *(double*)((nint)M + 80) * *(double*)((nint)M + 80));
            *(double*)((nint)rot4 + 64) *= inverseLength;
            *(double*)((nint)rot4 + 72) *= inverseLength;
            *(double*)((nint)rot4 + 80) *= inverseLength;
        }
        double result = scale;
        return result;
    }

    internal static unsafe void ToHomogeneousMatrixCopy(Matrix3f_t* M, Matrix4f_t* NewObj)
    {
        *(double*)NewObj = *(double*)M;
        *(double*)((nint)NewObj + 32) = *(double*)((nint)M + 24);
        *(double*)((nint)NewObj + 64) = *(double*)((nint)M + 48);
        *(double*)((nint)NewObj + 8) = *(double*)((nint)M + 8);
        *(double*)((nint)NewObj + 40) = *(double*)((nint)M + 32);
        *(double*)((nint)NewObj + 72) = *(double*)((nint)M + 56);
        *(double*)((nint)NewObj + 16) = *(double*)((nint)M + 16);
        *(double*)((nint)NewObj + 48) = *(double*)((nint)M + 40);
        *(double*)((nint)NewObj + 80) = *(double*)((nint)M + 64);
    }

    /// <summary>
    /// Multiplies only the nine upper-left 3x3 elements; the fourth row and column are left as they
    /// are.
    /// </summary>
    internal static unsafe void ScaleMatrix4(Matrix4f_t* NewObj, double scale)
    {
        *(double*)NewObj *= scale;
        *(double*)((nint)NewObj + 32) *= scale;
        *(double*)((nint)NewObj + 64) *= scale;
        *(double*)((nint)NewObj + 8) *= scale;
        *(double*)((nint)NewObj + 40) *= scale;
        *(double*)((nint)NewObj + 72) *= scale;
        *(double*)((nint)NewObj + 16) *= scale;
        *(double*)((nint)NewObj + 48) *= scale;
        *(double*)((nint)NewObj + 80) *= scale;
    }

    /// <summary>
    /// Replaces the rotation in NewObj with M while keeping NewObj's existing uniform scale. The
    /// scale must be read before the overwrite, which is why ExtractRotation runs first.
    /// </summary>
    internal static unsafe void SetScaledRotation(Matrix3f_t* M, Matrix4f_t* NewObj)
    {
        double scale = ExtractRotation(NewObj, null, null);
        ToHomogeneousMatrixCopy(M, NewObj);
        ScaleMatrix4(NewObj, scale);
    }

    /// <summary>
    /// Intentionally does nothing; ReleaseCameraInfo relies on it as the camera's release step.
    /// </summary>
    internal static unsafe void ResetArcBall(CArcBall* self)
    {
    }

    internal static unsafe TalbeTo.GLCANVAS_CAMERA_INFO* ReleaseCameraBase(TalbeTo.GLCANVAS_CAMERA_INFO* self)
    {
        ResetArcBall2((CArcBall*)self);
        return self;
    }

    /// <summary>
    /// Runs the release step, then frees the memory only when bit 0 of flags is set. The original
    /// address is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteCameraInfo(TalbeTo.GLCANVAS_CAMERA_INFO* self, uint flags)
    {
        ReleaseCameraInfo(self);
        if ((flags & 1u) != 0u)
            @delete((void*)self);
        return self;
    }

    internal static unsafe void ReleaseCameraInfo(TalbeTo.GLCANVAS_CAMERA_INFO* self)
    {
        ResetArcBall((CArcBall*)self);
    }

    /// <summary>
    /// The map's storage is released through its tree set by DestroyNodeSet.
    /// </summary>
    internal static unsafe void ClearStorage(std.StdObjectMap* self)
    {
        DestroyNodeSet((std.NodeSet*)self);
    }

    /// <summary>
    /// The begin iterator takes the node in the head's offset-0 link (the head is at offset 20).
    /// The end iterator below uses the head itself, so an empty list gives equal begin and end.
    /// </summary>
    internal static unsafe std.GeometryList.iterator* BeginCrIterator(std.GeometryList* self, std.GeometryList.iterator* _Dest)
    {
        InitGeometryIterator(_Dest, *AsDpLink(*(std.GeometryNodeList._Node**)((nint)self + 20)), self);
        std.GeometryList.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.GeometryList.iterator* EndCrIterator(std.GeometryList* self, std.GeometryList.iterator* _Dest)
    {
        InitGeometryIterator(_Dest, *(std.GeometryNodeList._Node**)((nint)self + 20), self);
        std.GeometryList.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.RepresentationList.iterator* BeginCuIterator(std.RepresentationList* self, std.RepresentationList.iterator* _Dest)
    {
        InitRepresentationIterator(_Dest, *AsDqLink(*(std.RepresentationNodeList._Node**)((nint)self + 20)), self);
        std.RepresentationList.iterator* result = _Dest;
        return result;
    }

    /// <summary>
    /// The element count of these lists sits right after the head pointer, at offset 24.
    /// </summary>
    internal static unsafe uint GetCuSize(std.RepresentationList* self)
    {
        uint result = *(uint*)((nint)self + 24);
        return result;
    }

    internal static unsafe std.ComponentList.iterator* BeginCmIterator(std.ComponentList* self, std.ComponentList.iterator* _Dest)
    {
        InitComponentIterator(_Dest, *AsDmLink(*(std.ComponentNodeList._Node**)((nint)self + 20)), self);
        std.ComponentList.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.ComponentList.iterator* EndCmIterator(std.ComponentList* self, std.ComponentList.iterator* _Dest)
    {
        InitComponentIterator(_Dest, *(std.ComponentNodeList._Node**)((nint)self + 20), self);
        std.ComponentList.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.FloatPtrList.const_iterator* BeginCxIterator(std.FloatPtrList* self, std.FloatPtrList.const_iterator* _Dest)
    {
        InitFloatPtrIterator(_Dest, *AsDsLink(*(std.FloatPtrNodeList._Node**)((nint)self + 20)), self);
        std.FloatPtrList.const_iterator* result = _Dest;
        return result;
    }

    /// <summary>
    /// Begin is the node stored in the slot GetMapHead returns. End is the head sentinel at offset
    /// 24, and the count is at offset 28.
    /// </summary>
    internal static unsafe std.NodeSet.iterator* BeginBvIterator(std.NodeSet* self, std.NodeSet.iterator* _Dest)
    {
        InitNodeSetIterator(_Dest, *(void**)GetMapHead(self), self);
        std.NodeSet.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.NodeSet.iterator* EndBvIterator(std.NodeSet* self, std.NodeSet.iterator* _Dest)
    {
        InitNodeSetIterator(_Dest, *(void**)((nint)self + 24), self);
        std.NodeSet.iterator* result = _Dest;
        return result;
    }

    internal static unsafe uint GetBvSize(std.NodeSet* self)
    {
        uint result = *(uint*)((nint)self + 28);
        return result;
    }

    /// <summary>
    /// Erases every node reachable from the root, then points the root, first and last slots at the
    /// head and sets the count to 0. These together form the empty-tree state that BeginBvIterator
    /// and EndBvIterator rely on.
    /// </summary>
    internal static unsafe void ClearBv(std.NodeSet* self)
    {
        EraseSubtree(self, *(std.NodeTree._Node**)GetRootLink(self));
        *(int*)GetRootLink(self) = *(int*)((nint)self + 24);
        *(int*)((nint)self + 28) = 0;
        *(int*)GetMapHead(self) = *(int*)((nint)self + 24);
        *(int*)GetRightmostLink(self) = *(int*)((nint)self + 24);
    }

    /// <summary>
    /// After the base is released, the node pointer at offset 4 is cleared so the iterator refers
    /// to no node.
    /// </summary>
    internal static unsafe std.NodeSet.const_iterator* ResetConstIterator(std.NodeSet.const_iterator* _Dest)
    {
        ReleaseIterator((std.ConstIteratorBase*)_Dest);
        *(uint*)((nint)_Dest + 4) = 0;
        return _Dest;
    }

    internal static unsafe std.IntContainer.const_iterator* BeginCzIterator(std.IntContainer* self, std.IntContainer.const_iterator* _Dest)
    {
        InitCzIterator(_Dest, *(void**)GetCzFirstLink(self), self);
        std.IntContainer.const_iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.IntContainer.const_iterator* EndCzIterator(std.IntContainer* self, std.IntContainer.const_iterator* _Dest)
    {
        InitCzIterator(_Dest, *(void**)((nint)self + 24), self);
        std.IntContainer.const_iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.IntContainerValue* GetCzNode(std.IntContainer.const_iterator* self)
    {
        std.IntContainerValue* result = GetCzIteratorValue(self);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CzIteratorEquals(std.IntContainer.const_iterator* self, std.IntContainer.const_iterator* _Right)
    {
        // Same check and node comparison as the tree iterator's IteratorEquals, applied to
        // IntContainer iterators.
        if (!IteratorIsValid((std._Iterator_base_aux*)self) || !IteratorEquals((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
            _invalid_parameter_noinfo();
        return *(uint*)((nint)self + 4) == *(uint*)((nint)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CzIteratorNotEquals(std.IntContainer.const_iterator* self, std.IntContainer.const_iterator* _Right)
    {
        return !CzIteratorEquals(self, _Right);
    }

    internal static unsafe COMPONENT_DEF** GetCoDefPtr(std.ComponentList.iterator* self)
    {
        COMPONENT_DEF** result = GetCnValuePtr((std.ComponentList.const_iterator*)self);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CnNotEquals(std.ComponentList.const_iterator* self, std.ComponentList.const_iterator* _Right)
    {
        return !CnEquals(self, _Right);
    }

    internal static unsafe REPRESENTATION_DEF** GetCwRepresentation(std.RepresentationList.iterator* self)
    {
        REPRESENTATION_DEF** result = GetCvValuePtr((std.RepresentationList.const_iterator*)self);
        return result;
    }

    /// <summary>
    /// Returns the float pointer stored 8 bytes into the current list node. The list head is found
    /// at offset 20 of the owning container, and dereferencing it is rejected.
    /// </summary>
    internal static unsafe float** GetCyValuePtr(std.FloatPtrList.const_iterator* self)
    {
        if (!IteratorIsValid((std._Iterator_base_aux*)self))
            _invalid_parameter_noinfo();
        if (*(uint*)((nint)self + 4) == *(uint*)((nint)GetIteratorContainer((std._Iterator_base_aux*)self) + 20))
            _invalid_parameter_noinfo();
        float** result = GetDsValuePtr(*(std.FloatPtrNodeList._Node**)((nint)self + 4));
        return result;
    }

    internal static unsafe GEOMETRY_DEF** GetCtGeometry(std.GeometryList.iterator* self)
    {
        GEOMETRY_DEF** result = GetCsValuePtr((std.GeometryList.const_iterator*)self);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CsNotEquals(std.GeometryList.const_iterator* self, std.GeometryList.const_iterator* _Right)
    {
        return !CsEquals(self, _Right);
    }

    internal static unsafe std.StdEndEffectorList.const_iterator* BeginDbIterator(std.StdEndEffectorList* self, std.StdEndEffectorList.const_iterator* _Dest)
    {
        InitEndEffectorIterator(_Dest, *AsEndEffectorLink(*(std.EndEffectorNodeList._Node**)((nint)self + 20)), self);
        std.StdEndEffectorList.const_iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.StdEndEffectorList.const_iterator* EndDbIterator(std.StdEndEffectorList* self, std.StdEndEffectorList.const_iterator* _Dest)
    {
        InitEndEffectorIterator(_Dest, *(std.EndEffectorNodeList._Node**)((nint)self + 20), self);
        std.StdEndEffectorList.const_iterator* result = _Dest;
        return result;
    }

    internal static unsafe Tuple3f_t* GetDcVector(std.StdEndEffectorList.const_iterator* self)
    {
        Tuple3f_t* result = GetEndEffectorVector(self);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DcNotEquals(std.StdEndEffectorList.const_iterator* self, std.StdEndEffectorList.const_iterator* _Right)
    {
        return !EndEffectorIteratorEquals(self, _Right);
    }

    /// <summary>
    /// One link in a destructor chain: DestroyDi, DestroyDk and DestroyDm each recast and forward,
    /// ending in DestroyComponentListStorage. DestroyDj follows a parallel chain through DestroyDl,
    /// DestroyCg and DestroyDn to DestroyNodeTreeValue.
    /// </summary>
    internal static unsafe void DestroyDi(std.ComponentListHolder* self)
    {
        DestroyDk((std.ComponentListBase*)self);
    }

    internal static unsafe void DestroyDj(std.NodeTreeHolder* self)
    {
        DestroyDl((std.NodeTreeBase*)self);
    }

    internal static unsafe void DestroyDk(std.ComponentListBase* self)
    {
        DestroyDm((std.ComponentNodeList*)self);
    }

    internal static unsafe void DestroyDl(std.NodeTreeBase* self)
    {
        DestroyCg((std.NodeTree*)self);
    }

    internal static unsafe void DestroyDm(std.ComponentNodeList* self)
    {
        DestroyComponentListStorage((std.ComponentListStorage*)self);
    }

    internal static unsafe void DestroyCg(std.NodeTree* self)
    {
        DestroyDn((std.NodeTreeStorage*)self);
    }

    internal static unsafe void DestroyDn(std.NodeTreeStorage* self)
    {
        DestroyNodeTreeValue((std.NodeTreeValue*)self);
    }

    internal static unsafe std.GeometryNodeList._Node** AsDpLink(std.GeometryNodeList._Node* _Pnode)
    {
        std.GeometryNodeList._Node** result = (std.GeometryNodeList._Node**)_Pnode;
        return result;
    }

    internal static unsafe std.RepresentationNodeList._Node** AsDqLink(std.RepresentationNodeList._Node* _Pnode)
    {
        std.RepresentationNodeList._Node** result = (std.RepresentationNodeList._Node**)_Pnode;
        return result;
    }

    internal static unsafe std.RepresentationList.iterator* EndCuIterator(std.RepresentationList* self, std.RepresentationList.iterator* _Dest)
    {
        InitRepresentationIterator(_Dest, *(std.RepresentationNodeList._Node**)((nint)self + 20), self);
        std.RepresentationList.iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.ComponentNodeList._Node** AsDmLink(std.ComponentNodeList._Node* _Pnode)
    {
        std.ComponentNodeList._Node** result = (std.ComponentNodeList._Node**)_Pnode;
        return result;
    }

    internal static unsafe std.ComponentList.const_iterator* BeginCmIterator(std.ComponentList* self, std.ComponentList.const_iterator* _Dest)
    {
        InitComponentConstIterator(_Dest, *AsDmLink(*(std.ComponentNodeList._Node**)((nint)self + 20)), self);
        std.ComponentList.const_iterator* result = _Dest;
        return result;
    }

    internal static unsafe std.ComponentList.const_iterator* EndCmIterator(std.ComponentList* self, std.ComponentList.const_iterator* _Dest)
    {
        InitComponentConstIterator(_Dest, *(std.ComponentNodeList._Node**)((nint)self + 20), self);
        std.ComponentList.const_iterator* result = _Dest;
        return result;
    }

    /// <summary>
    /// Removes the elements, then destroys the head's two link slots and frees the head node
    /// itself. The head pointer at offset 20 is left at 0.
    /// </summary>
    internal static unsafe void ClearCm(std.ComponentList* self)
    {
        ClearComponentList(self);
        // The link slot allocator lives at offset 12 and the node allocator at offset 8 of the
        // list.
        DestroyComponentLink((std.ComponentNodePtrAllocator*)((nint)self + 12), AsDmLink(*(std.ComponentNodeList._Node**)((nint)self + 20)));
        DestroyComponentLink((std.ComponentNodePtrAllocator*)((nint)self + 12), AsDmPrevLink(*(std.ComponentNodeList._Node**)((nint)self + 20)));
        FreeComponentNode((std.ComponentNodeAllocator*)((nint)self + 8), *(std.ComponentNodeList._Node**)((nint)self + 20), 1u);
        *(int*)((nint)self + 20) = 0;
    }

    /// <summary>
    /// Copying and assignment of this helper do no work and return the destination pointer.
    /// </summary>
    internal static unsafe std.PointerCopyHelper* CopyDdRef(std.PointerCopyHelper* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe std.PointerCopyHelper* CopyDdRef(std.PointerCopyHelper* self, std.PointerCopyHelper* other)
    {
        return self;
    }

    internal static unsafe std.FloatPtrNodeList._Node** AsDsLink(std.FloatPtrNodeList._Node* _Pnode)
    {
        std.FloatPtrNodeList._Node** result = (std.FloatPtrNodeList._Node**)_Pnode;
        return result;
    }

    internal static unsafe float** GetDsValuePtr(std.FloatPtrNodeList._Node* _Pnode)
    {
        float** result = (float**)((nint)_Pnode + 8);
        return result;
    }

    /// <summary>
    /// Strict less-than; equal keys compare false in both directions, so an ordered container
    /// treats them as equivalent.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntLess(std.LessInt* comparer, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntLess(std.LessUInt* comparer, uint* _Left, uint* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Reads the key from inside the value that starts at node offset 12.
    /// </summary>
    internal static unsafe uint* GetNodeValueUint(std.NodeTree._Node* _Pnode)
    {
        uint* result = GetNodeValueKey(GetNodeValuePtr(_Pnode));
        return result;
    }

    /// <summary>
    /// Wraps whatever node LowerBoundNodeSet returns for the key. No equality test against _Keyval
    /// is made here.
    /// </summary>
    internal static unsafe std.NodeSet.iterator* FindBvIterator(std.NodeSet* self, std.NodeSet.iterator* _Dest, uint* _Keyval)
    {
        InitNodeSetIterator(_Dest, LowerBoundNodeSet(self, _Keyval), self);
        std.NodeSet.iterator* result = _Dest;
        return result;
    }
}
