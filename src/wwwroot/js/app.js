// The host page's script: the functions the components call through IJSRuntime and their markup's
// onclick handlers, as the MAUI app's wwwroot/index.html held them.

function ShowMsg(text) {
    Toastify({ text: text, duration: 3000, gravity: "top", position: "center" }).showToast();
}

function OpenModel(id) {
    var element = document.getElementById(id);
    if (element) bootstrap.Modal.getOrCreateInstance(element).show();
}

function CloseModel(id) {
    var element = document.getElementById(id);
    if (element) bootstrap.Modal.getOrCreateInstance(element).hide();
}

function LockUI() {
    var overlay = document.getElementById("lockUI");
    if (!overlay) {
        overlay = document.createElement("div");
        overlay.id = "lockUI";
        overlay.innerHTML = '<div class="spinner-border text-light" role="status"></div>';
        document.body.appendChild(overlay);
    }
    overlay.classList.add("locked");
}

function UnLockUI() {
    var overlay = document.getElementById("lockUI");
    if (overlay) overlay.classList.remove("locked");
}

function generateQrCode(text, containerId) {
    var container = document.getElementById(containerId);
    if (!container) return;
    container.innerHTML = "";
    new QRCode(container, { text: text, width: 200, height: 200 });
}

// What a read QR code fills, by the mode the components pass: the static [JSInvokable] setters.
var qrSetters = { "1": "UpdateSendTokenAddress", "2": "UpdateScanQRUser", "3": "UpdateImportScanQRUser", "4": "UpdateScanQRReceiver" };
var qrScanner = null;

function qrRead(mode, text) {
    DotNet.invokeMethodAsync("VelteVik", qrSetters[mode], text);
    stopQrScanner();
    CloseModel("CameraModel");
}

// Scans with the camera in the container, as the layout's Instascan script does. Without the
// scanner library or a camera (as on this machine) the dialog opens and nothing is read.
function startQrScanner(containerId, mode) {
    OpenModel("CameraModel");
    var container = document.getElementById(containerId);
    if (!window.Instascan || !container) return;
    var video = document.createElement("video");
    container.appendChild(video);
    qrScanner = new Instascan.Scanner({ video: video });
    qrScanner.addListener("scan", function (text) { qrRead(mode, text); });
    Instascan.Camera.getCameras().then(function (cameras) {
        if (cameras.length > 0 && qrScanner) qrScanner.start(cameras[cameras.length - 1]);
    });
}

function stopQrScanner() {
    if (qrScanner) {
        qrScanner.stop();
        qrScanner = null;
    }
    document.querySelectorAll("#scanner-container video").forEach(function (video) { video.remove(); });
}

function dappFrame() {
    return document.getElementById("dappBrowser");
}

function openWebPage(url) {
    OpenModel("DappModel");
    document.getElementById("urldapp").textContent = url;
    var loading = document.getElementById("iframeLoading");
    var frame = dappFrame();
    loading.style.display = "";
    frame.style.display = "none";
    frame.onload = function () {
        loading.style.display = "none";
        frame.style.display = "";
    };
    frame.src = url;
}

function goBack() {
    try { dappFrame().contentWindow.history.back(); } catch (e) { }
}

function goForward() {
    try { dappFrame().contentWindow.history.forward(); } catch (e) { }
}

function refreshPage() {
    var frame = dappFrame();
    frame.src = frame.src;
}

// The wallet passwords are 6 digits: keep only digits in that password input.
function EventListenerPassword(id) {
    var input = document.getElementById(id);
    if (!input || input.dataset.digitsOnly) return;
    input.dataset.digitsOnly = "1";
    input.addEventListener("input", function () {
        var digits = input.value.replace(/\D/g, "");
        if (digits !== input.value) input.value = digits;
    });
}
