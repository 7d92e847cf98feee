/*
 * Builds an instruction object from an opcode and a size class. EmitInstruction picks one of three
 * builders and a fixed width for the opcode. Each builder makes two fresh endpoint objects and two
 * fresh operands, then passes them to the instruction constructor along with the block and width.
 * Every factory method is virtual, so a subclass can override it to replace one kind of part. Any
 * opcode or size class not listed raises EmitterException with FaultReason.Unsupported.
 */
namespace PageRendering
{
    internal class InstructionEmitter : EmitterBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Instruction EmitInstruction(
            Block block,
            Opcode opcode, SizeClass sizeClass)
        {
            // NarrowFrame and LongNarrowFrame share a builder and differ only in width, 16 versus
            // 32. For example, LongNarrowFrame with SizeClass.Int gives a FrameInstruction with
            // two reader wrappers, two IntOperands and width 32.
            switch (opcode)
            {
                case Opcode.Pair:
                    return CreateSizedPair(block, 16, sizeClass);
                case Opcode.WideFrame:
                    return CreateWideFrame(block, 24, sizeClass);
                case Opcode.NarrowFrame:
                    return CreateNarrowFrame(block, 16, sizeClass);
                case Opcode.LongNarrowFrame:
                    return CreateNarrowFrame(block, 32, sizeClass);
                default:
                    // An unknown opcode fails here, before any handle or operand is built.
                    throw new EmitterException(FaultReason.Unsupported);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual Instruction CreateSizedPair(
            Block block, int width, SizeClass sizeClass)
        {
            // C# evaluates arguments left to right, so both handles already exist when an
            // unsupported size class makes SelectOperand throw.
            return new PairedInstruction(block, CreatePlainHandle(), CreatePlainHandle(), SelectOperand(sizeClass), SelectOperand(sizeClass), width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual Instruction CreateNarrowFrame(
            Block block, int width, SizeClass sizeClass)
        {
            // Both endpoints are reader-backed adapters, and each call makes a separate instance.
            return new FrameInstruction(block, CreateReaderWrapper(), CreateReaderWrapper(), SelectOperand(sizeClass), SelectOperand(sizeClass), width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual Instruction CreateWideFrame(
            Block block, int width, SizeClass sizeClass)
        {
            // Uses the same FrameInstruction constructor as the narrow frames, but with
            // writer-backed endpoints.
            return new FrameInstruction(block, CreateWriterWrapper(), CreateWriterWrapper(), SelectOperand(sizeClass), SelectOperand(sizeClass), width);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual Handle CreatePlainHandle()
        {
            return new PlainHandle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual ICopyStep CreateReaderWrapper()
        {
            // Wrapping a ReaderSource lets the frame builders take it as an ICopyStep.
            return new WrapperAdapter(new ReaderSource());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual ICopyStep CreateWriterWrapper()
        {
            return new WrapperAdapter(new WriterSink());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual OperandPart SelectOperand(SizeClass sizeClass)
        {
            // Each call returns a new operand object, so the two operand slots of an instruction
            // get distinct instances.
            switch (sizeClass)
            {
                case SizeClass.Byte:
                    return new ByteOperand();
                case SizeClass.Short:
                    return new ShortOperand();
                case SizeClass.Int:
                    return new IntOperand();
                case SizeClass.Long:
                    return new LongOperand();
                default:
                    throw new EmitterException(FaultReason.Unsupported);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public InstructionEmitter()
        {
            // Runs on every construction, so it completes before this instance emits anything.
            Bootstrap.Initialize();
        }

        /// <summary>
        /// NoInlining keeps these constant helpers as real calls, not folded into their callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnTrue() => true;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ReturnFalse() => false;
    }
}
