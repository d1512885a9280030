/*
 * Checks that each server and central-model error-code getter gives its Err value when handed a
 * null exception. Also checks that disposing or releasing an exception block zeroes its first
 * word.
 */
using Xunit;

public unsafe class ExceptionTests
{
    [Fact]
    public void ServerAndCentralModelExceptionsGiveTheirErrorCodes()
    {
        // Several getters share a code: three give the general server exception, and two give
        // model-already-exists.
        Assert.Equal(Err.Err_Revit_Server_GeneralException, Module1.GetRevitServerErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_GeneralException, Module1.GetCentralModelErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_GeneralException, Module1.GetServerModelCorruptedErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_ModelAlreadyExists, Module1.GetRevitServerModelExistsErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_ModelAlreadyExists, Module1.GetCentralModelAlreadyExistsErrorCode(null));
        Assert.Equal(Err.Err_Revit_Transaction_FileOperationPartiallyCompleted, Module1.GetCentralFileCommunicationErrorCode(null));
        Assert.Equal(Err.Err_Revit_Transaction_CentralFileAccessDenied, Module1.GetCentralModelAccessDeniedErrorCode(null));
        Assert.Equal(Err.Err_Revit_Transaction_CentralFileContention, Module1.GetCentralModelContentionErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_Unauthorized, Module1.GetRevitServerUnauthorizedErrorCode(null));
        Assert.Equal(Err.Err_Revit_Server_ModelIsMissing, Module1.GetCentralModelMissingErrorCode(null));
    }

    [Fact]
    public void DisposingAnExceptionDestroysItAsAnApplicationException()
    {
        // An 8-byte block set to 42 before each call. Both the dispose and the release must leave
        // zero there, and the test frees the block afterwards.
        long* exception = (long*)Native.Block(8);
        *exception = 42L;
        Module1.DisposeCentralModelMissingException((CentralModelMissingException*)exception);
        Assert.Equal(0L, *exception);
        *exception = 42L;
        Module1.ReleaseInvalidExternalObject((InvalidExternalObjectException*)exception);
        Assert.Equal(0L, *exception);
        Module1.delete(exception);
    }
}
