// Device UI: lists the signed-in user's held print jobs and releases or deletes them.
(function () {
    var state = window.clientState || {};
    var app = document.getElementById('app');
    var strings = state.DynamicStrings || {};

    function request(method, path, body, done) {
        var xhr = new XMLHttpRequest();
        xhr.open(method, state.BaseUrl + path, true);
        xhr.setRequestHeader('Content-Type', 'application/json');
        xhr.setRequestHeader('X-Evritro-AssetId', state.AssetId);
        xhr.setRequestHeader('X-Evritro-CustomerId', state.CustomerId);
        xhr.setRequestHeader('X-Evritro-Vendor', state.Vendor);
        if (state.AccessToken && state.AccessToken.AccessToken) {
            xhr.setRequestHeader('Authorization', 'Bearer ' + state.AccessToken.AccessToken);
        }
        xhr.onreadystatechange = function () {
            if (xhr.readyState === 4) {
                done(xhr.status, xhr.responseText ? JSON.parse(xhr.responseText) : null);
            }
        };
        xhr.send(body ? JSON.stringify(body) : null);
    }

    function selected() {
        var boxes = app.querySelectorAll('input[type=checkbox]:checked');
        var ids = [];
        for (var i = 0; i < boxes.length; i++) {
            ids.push(boxes[i].value);
        }
        return ids;
    }

    function show(status, jobs) {
        if (status !== 200 || !jobs) {
            app.innerHTML = '<p>' + (strings.errorNetwork || 'The print jobs could not be loaded.') + '</p>';
            return;
        }
        var rows = '';
        for (var i = 0; i < jobs.length; i++) {
            rows += '<tr><td><input type="checkbox" value="' + jobs[i].identifier + '"></td><td>' +
                jobs[i].documentName + '</td><td>' + jobs[i].totalPages + '</td></tr>';
        }
        app.innerHTML = '<table>' + rows + '</table>' +
            '<button id="release">Print</button><button id="delete">Delete</button><button id="releaseAll">Print all</button>';
        document.getElementById('release').onclick = function () {
            request('POST', 'api/print/jobs/actions/release', { jobs: selected().map(function (id) { return { identifier: id }; }) }, load);
        };
        document.getElementById('delete').onclick = function () {
            request('POST', 'api/print/jobs/actions/delete', { jobs: selected() }, load);
        };
        document.getElementById('releaseAll').onclick = function () {
            request('POST', 'api/print/jobs/actions/releaseAll', null, load);
        };
    }

    function load() {
        request('GET', 'api/print/jobs', null, show);
    }

    load();
})();
