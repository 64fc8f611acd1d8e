// Keeps the alert messages that the server hands to the page, for the page's checks.
var alertMessages = {};

function MaxLengthh(maximumLength) {
    alertMessages.maximumLength = maximumLength;
}

function SetAlertMessages(fillDetails, fillFromToDate) {
    alertMessages.fillDetails = fillDetails;
    alertMessages.fillFromToDate = fillFromToDate;
}

function SetAlertCheckDate() {
    alertMessages.checkDate = Array.prototype.slice.call(arguments);
}

// False, after the Alert_FillDetails message, when the mandatory box is empty.
function CheckMandatory(id) {
    if (document.getElementById(id).value.trim() === '') {
        alert(alertMessages.fillDetails);
        return false;
    }
    return true;
}
